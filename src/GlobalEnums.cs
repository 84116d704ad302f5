/// <summary>
/// Shared enumerations for rig type, attack style, fading, item effects, melee role, random
/// movement axes, camera mode and humanoid bones.
/// </summary>
public enum AnimationType
{
    Humanoid,
    Generic
}

public enum AttackType
{
    Unarmed,
    MeleeWeapon
}

public enum FadeInOutStatus
{
    In,
    Out,
    InOut,
    In_OutAfterCollision,
    InAfterCollision,
    OutAfterCollision,
    InOutAfterCollision
}

public enum ItemEffect
{
    Pulsing,
    Fade,
    None
}

public enum MeleeType
{
    OnlyDefense,
    OnlyAttack,
    AttackAndDefense
}

/// <summary>
/// Each member other than None names the axes that get random movement, from single pairs up to all
/// three in XYZ.
/// </summary>
public enum RandomMoveCoordinates
{
    None,
    XY,
    XZ,
    YZ,
    XYZ
}

public enum TPCameraMode
{
    FreeDirectional,
    FixedAngle,
    FixedPoint
}

/// <summary>
/// Sixteen bones: four per arm, three per leg, then chest and head.
/// </summary>
public enum vHumanBones
{
    RightHand,
    RightLowerArm,
    RightUpperArm,
    RightShoulder,
    LeftHand,
    LeftLowerArm,
    LetfUpperArm,
    LeftShoulder,
    RightFoot,
    RightLowerLeg,
    RightUpperLeg,
    LeftFoot,
    LeftLowerLeg,
    LeftUpperLeg,
    Chest,
    Head
}
