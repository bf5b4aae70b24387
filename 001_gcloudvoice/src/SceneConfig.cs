using UnityEngine;

/// <summary>
/// Per-scene settings on the scene's root object: the lighting map the dynamic light samples.
/// </summary>
public class SceneConfig : MonoBehaviour
{
    public Texture2D lightingMap;
}
