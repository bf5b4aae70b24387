using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Helpers over Unity objects, and the names of the three asset-bundle groups: a group is a
/// folder under ResourceManager.URL with its own manifest bundle of the same name (VIB: the sealed
/// config tables, PRO: UI, sound and scripts, RES: scenes and effects).
/// </summary>
public static class UnityAssisstant
{
    public const string GROUP_VIB = "vib";
    public const string GROUP_PRO = "pro";
    public const string GROUP_RES = "res";

    public static GameObject Instantiate(GameObject prefab)
    {
        return Object.Instantiate<GameObject>(prefab);
    }

    public static GameObject Instantiate(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        return Object.Instantiate(prefab, position, rotation);
    }

    /// <summary>
    /// An active copy of prefab under parent, keeping the prefab's local position, rotation and
    /// scale: list templates are kept hidden, their copies are shown.
    /// </summary>
    public static GameObject InstantiateAsChild(GameObject prefab, Transform parent)
    {
        GameObject obj = Object.Instantiate<GameObject>(prefab, parent);
        obj.SetActive(true);
        return obj;
    }

    public static GameObject InstantiateAsChild(GameObject prefab, Transform parent, Vector3 localPosition, bool worldPositionStays)
    {
        GameObject obj = Object.Instantiate(prefab, parent, worldPositionStays);
        obj.transform.localPosition = localPosition;
        obj.SetActive(true);
        return obj;
    }

    /// <summary>
    /// Destroys the object, if any, and clears the reference.
    /// </summary>
    public static void Destroy(ref GameObject obj)
    {
        if (obj != null)
        {
            Object.Destroy(obj);
        }
        obj = null;
    }

    public static void SetActive(GameObject obj, bool active)
    {
        if (obj != null && obj.activeSelf != active)
        {
            obj.SetActive(active);
        }
    }

    /// <summary>
    /// The first object named name below parent, depth first; null when there is none.
    /// </summary>
    public static GameObject GetChild(GameObject parent, string name)
    {
        if (parent == null)
        {
            return null;
        }
        Transform trans = parent.transform;
        for (int i = 0; i < trans.childCount; ++i)
        {
            GameObject child = trans.GetChild(i).gameObject;
            if (child.name == name)
            {
                return child;
            }
            child = GetChild(child, name);
            if (child != null)
            {
                return child;
            }
        }
        return null;
    }

    public static void SetLayerRecursively(GameObject obj, int layer)
    {
        obj.layer = layer;
        Transform trans = obj.transform;
        for (int i = 0; i < trans.childCount; ++i)
        {
            SetLayerRecursively(trans.GetChild(i).gameObject, layer);
        }
    }

    public static void SetStaticRecursively(GameObject obj, bool isStatic)
    {
        obj.isStatic = isStatic;
        Transform trans = obj.transform;
        for (int i = 0; i < trans.childCount; ++i)
        {
            SetStaticRecursively(trans.GetChild(i).gameObject, isStatic);
        }
    }

    /// <summary>
    /// Adds the T components of obj and of everything below it, inactive ones included.
    /// </summary>
    public static void GetComponentRecursively<T>(GameObject obj, List<T> list) where T : Component
    {
        list.AddRange(obj.GetComponentsInChildren<T>(true));
    }

    /// <summary>
    /// Screen position of a world point, in pixels from the screen's centre as NGUI places widgets.
    /// </summary>
    public static Vector3 WorldToNGUIPixel(Camera camera, Vector3 worldPosition)
    {
        Vector3 pos = camera.WorldToScreenPoint(worldPosition);
        return new Vector3(pos.x - Screen.width * 0.5f, pos.y - Screen.height * 0.5f, 0.0f);
    }

    /// <summary>
    /// Lets an effect fade out: its particle systems stop emitting and the live particles run out.
    /// </summary>
    public static void ExecFadeOut(Transform trans)
    {
        ParticleSystem[] systems = trans.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < systems.Length; ++i)
        {
            systems[i].Stop();
        }
    }
}
