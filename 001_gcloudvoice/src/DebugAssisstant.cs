/*
 * Debug utilities: a static string-keyed map of temporary GameObjects, which only tracks
 * references and never destroys them, plus factories for a mesh-rendering object and a positioned
 * Unity primitive.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 调试用helper，工具方法
/// </summary>
public static class DebugAssisstant {

    #region temp GameObject

    public static Dictionary<string, GameObject> TempGameObject = new Dictionary<string, GameObject>();

    public static void SaveTempGameObject(string key, GameObject gameobject) {
        // Removes an existing entry first, so a duplicate key replaces the old object instead of
        // making Add throw.
        if (TempGameObject.ContainsKey(key)) {
            TempGameObject.Remove(key);
        }
        TempGameObject.Add(key, gameobject);
    }

    public static void RemoveTempGameObject(string key) {
        if (TempGameObject.ContainsKey(key)) {
            TempGameObject.Remove(key);
        }
    }

    #endregion

    #region shape
    /// <summary>
    /// 创建一个Mesh对象
    /// </summary>
    public static GameObject CreatGameObject(Mesh mesh) {
        GameObject gameobject = new GameObject();
        gameobject.AddComponent<MeshRenderer>();
        var filter = gameobject.AddComponent<MeshFilter>();
        filter.mesh = mesh;
        return gameobject;
    }

    /// <summary>
    /// 创建一个基本游戏物体
    /// </summary>
    public static GameObject CreatGameObject(string name, int type, Vector3 position, Vector3 rotate, GameObject root) {
        // type is cast straight to PrimitiveType, e.g. 0 gives a Sphere and 3 a Cube.
        GameObject prim = GameObject.CreatePrimitive((PrimitiveType)type);
        prim.name = name;
        prim.transform.position = position;
        prim.transform.eulerAngles = rotate;
        if (root != null) {
            prim.transform.parent = root.transform;
        }
        return prim;
    }

    /// <summary>
    /// Triangle fan for nine vertices: centre 0 joined to rim pairs 1-2 through 7-8, closing with
    /// 8-1.
    /// </summary>
    public static int[] RectTriangles = { 0, 1, 2, 0, 2, 3, 0, 3, 4, 0, 4, 5, 0, 5, 6, 0, 6, 7, 0, 7, 8, 0, 8, 1 };

    #endregion

}
