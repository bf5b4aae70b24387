using UnityEngine;

/// <summary>
/// Ids of the shader properties that the camera effects set every frame.
/// </summary>
public static class ShaderUtilities
{
    public static readonly int ID_Params = Shader.PropertyToID("_Params");
    public static readonly int ID_Intensity = Shader.PropertyToID("_Intensity");
    public static readonly int ID_Center = Shader.PropertyToID("_Center");
}
