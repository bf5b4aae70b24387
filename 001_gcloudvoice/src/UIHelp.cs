using UnityEngine;

/// <summary>
/// Small helpers the UI scripts share: visibility, tweens, sliders and touch positions.
/// </summary>
public static class UIHelp
{
    /// <summary>
    /// A null object is ignored.
    /// </summary>
    public static void UpdateObjectVisible(GameObject go, bool visible)
    {
        UnityAssisstant.SetActive(go, visible);
    }

    public static void UpdateObjectsVisible(GameObject[] gos, bool visible)
    {
        for (int i = 0; i < gos.Length; i++)
        {
            UpdateObjectVisible(gos[i], visible);
        }
    }

    /// <summary>
    /// Plays each tween from the start of the given direction, so a show tween replays every time.
    /// </summary>
    public static void PlayTweens(UITweener[] tweens, bool forward = true)
    {
        for (int i = 0; i < tweens.Length; i++)
        {
            tweens[i].Play(forward);
            tweens[i].ResetToBeginning();
        }
    }

    public static void UpdateSlider(UISlider slider, float value)
    {
        slider.value = value;
    }

    public static void UpdateSpriteAlpha(UISprite sprite, float alpha)
    {
        sprite.alpha = alpha;
    }

    public static float ValueInRange(float value, float min, float max)
    {
        return Mathf.Clamp(value, min, max);
    }

    /// <summary>
    /// World position of the last touch, on the plane of the given UI object.
    /// </summary>
    public static Vector2 GetTouchPos(Transform trans)
    {
        Camera cam = GlobalGameObject.Instance.UICamera;
        Vector3 screen = UICamera.lastEventPosition;
        screen.z = cam.WorldToScreenPoint(trans.position).z;
        return cam.ScreenToWorldPoint(screen);
    }

    /// <summary>
    /// A world position in the local space of trans.
    /// </summary>
    public static Vector2 GetLocalPos(Transform trans, Vector2 worldPos)
    {
        return trans.InverseTransformPoint(worldPos);
    }

    /// <summary>
    /// True when the world position lies inside the widget rectangle of trans.
    /// </summary>
    public static bool AreaContainsPoint(Transform trans, Vector3 worldPos)
    {
        UIWidget widget = trans.GetComponent<UIWidget>();
        if (widget == null)
        {
            return false;
        }
        Vector3 local = trans.InverseTransformPoint(worldPos);
        Vector2 po = widget.pivotOffset;
        float x = local.x / widget.width + po.x;
        float y = local.y / widget.height + po.y;
        return x >= 0f && x <= 1f && y >= 0f && y <= 1f;
    }
}
