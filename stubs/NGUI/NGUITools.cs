// Stands in for NGUI's NGUITools: helpers that add, activate and destroy UI objects.
using UnityEngine;

public static class NGUITools
{
    /// <summary>
    /// A new empty child at the parent's origin, unrotated and unscaled.
    /// </summary>
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject("GameObject");
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
        }
        return go;
    }

    /// <summary>
    /// A new child sprite; depth int.MaxValue puts it above every widget already under go.
    /// </summary>
    public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName, int depth = int.MaxValue)
    {
        if (depth == int.MaxValue)
        {
            depth = 0;
            UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(true);
            for (int i = 0; i < widgets.Length; i++)
            {
                depth = Mathf.Max(depth, widgets[i].depth + 1);
            }
        }
        GameObject child = AddChild(go);
        child.name = "Sprite";
        UISprite sprite = child.AddComponent<UISprite>();
        sprite.depth = depth;
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
        return sprite;
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
        {
            go.SetActive(state);
        }
    }

    /// <summary>
    /// A GameObject leaves its parent at once, so the parent's child count drops now rather than
    /// when Unity destroys the object at the end of the frame.
    /// </summary>
    public static void Destroy(Object obj)
    {
        if (obj == null)
        {
            return;
        }
        GameObject go = obj as GameObject;
        if (go != null)
        {
            go.transform.parent = null;
        }
        Object.Destroy(obj);
    }

    public static void DestroyChildren(Transform t)
    {
        while (t.childCount != 0)
        {
            Destroy(t.GetChild(0).gameObject);
        }
    }
}
