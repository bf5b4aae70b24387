// Stands in for NGUI's SpringPanel: eases a panel to a target position frame by frame, then reports it.
using System;
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    void Update()
    {
        Vector3 before = transform.localPosition;
        float f = 1f - (float)Math.Exp(-strength * Time.deltaTime);
        Vector3 after = before + (target - before) * f;
        bool arrived = Vector3.Distance(after, target) < 0.01f;
        if (arrived)
        {
            after = target;
        }

        // The clip offset moves against the panel, as when the panel is dragged.
        transform.localPosition = after;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            Vector3 moved = after - before;
            panel.clipOffset = new Vector2(panel.clipOffset.x - moved.x, panel.clipOffset.y - moved.y);
        }

        if (arrived)
        {
            enabled = false;
            if (onFinished != null)
            {
                onFinished();
            }
        }
    }

    /// <summary>
    /// Starts springing the object's panel to pos; an earlier onFinished is dropped.
    /// </summary>
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null)
        {
            sp = go.AddComponent<SpringPanel>();
        }
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}
