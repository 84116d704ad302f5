using UnityEngine;

/// <summary>
/// Describes one minimap icon, placed either at a fixed world Position or following a Target,
/// depending on which constructor is used.
/// </summary>
public class bl_MMItemInfo
{
    [Header("Position")]
    public Vector3 Position;
    public Transform Target;

    [Header("Common Settings")]
    public float Size = 12; //Size of icon
    public Color Color = new Color(1, 1, 1, 0.95f); //if sprite is null, will be create a icon with that color
    public Sprite Sprite;
    public bool Interactable = false; //Enable this is you want to interact with this item, 
    public ItemEffect Effect = ItemEffect.Fade;

    public bl_MMItemInfo(Vector3 position)
    {
        this.Position = position;
    }
    public bl_MMItemInfo(Transform target)
    {
        this.Target = target;
    }
}
