/// <summary>
/// Shader property names as enum members, one set general and one for textures.
/// </summary>
public enum RFX4_ShaderProperties
{
   _TintColor,_Cutoff,_Color,_EmissionColor,_MaskPow,_Cutout,_Speed,_BumpAmt
}

public enum RFX4_TextureShaderProperties
{
    _MainTex,_DistortTex,_Mask,_Cutout,_CutoutTex,_Bump,_BumpTex,_EmissionTex
}
