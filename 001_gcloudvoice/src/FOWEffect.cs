using UnityEngine;

/// <summary>
/// Fog of war image effect on the scene camera: darkens what FOWSystem.instance reports as fogged.
/// The game only switches it on and off; the pass itself belongs to the renderer.
/// </summary>
public class FOWEffect : MonoBehaviour
{
}
