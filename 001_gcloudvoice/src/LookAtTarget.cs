using UnityEngine;

/// <summary>
/// Keeps its transform turned toward a target (the hero-select camera).
/// </summary>
public class LookAtTarget : MonoBehaviour
{
    public Transform target;

    void LateUpdate()
    {
        if (target != null)
        {
            transform.LookAt(target);
        }
    }
}
