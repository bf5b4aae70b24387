using UnityEngine;

/// <summary>
/// The shared materials that the avatar effects (frozen, rim light, invincible, stealth, shadow)
/// copy onto a model, each made from its effect shader once, on first use.
/// </summary>
public class Prefabs
{
    private static Prefabs _instence;
    public static Prefabs Instence
    {
        get
        {
            if (_instence == null)
            {
                _instence = new Prefabs();
            }
            return _instence;
        }
    }

    public Material FrozenMaterial = new Material(Shader.Find("Avatar/Frozen"));
    public Material RimMaterial = new Material(Shader.Find("Avatar/Rim"));
    public Material WudiMaterial = new Material(Shader.Find("Avatar/Wudi"));
    public Material StealthMaterial = new Material(Shader.Find("Avatar/Stealth"));
    public Material ShadowMaterial = new Material(Shader.Find("Avatar/Shadow"));
}
