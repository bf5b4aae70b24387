// Stands in for NGUI's UIDragDropContainer: marks an object as a drop target and where dropped items go.
using UnityEngine;

public class UIDragDropContainer : MonoBehaviour
{
    /// <summary>
    /// New parent of items dropped here; the container itself when not set.
    /// </summary>
    public Transform reparentTarget;

    protected virtual void Start()
    {
        if (reparentTarget == null)
        {
            reparentTarget = transform;
        }
    }
}
