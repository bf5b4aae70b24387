using UnityEngine;

/// <summary>
/// Bloom image effect on the scene camera. The game only switches it on and off (low quality,
/// the "cameff" command); the post-process pass itself belongs to the renderer.
/// </summary>
public class MobileBloom : MonoBehaviour
{
}
