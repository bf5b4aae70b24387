/*
 * A per-T static list is shared by all callers: Begin fills it with components found under a
 * GameObject, List exposes it and End clears it, so uses must not overlap.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 階層下にあるコンポーネントのリストを拡張メソッドに渡すのに使います
/// 初期化容量を持たないため、少量のリストに対してのみ使用可能です
/// 使用後にEnd()で参照を切ってください
/// </summary>
public static class UnityComponentList<T> where T : Component
{
    static List<T> _list = new List<T>();
    public static List<T> List { get { return _list; } }

    // オブジェクト配下のコンポーネントを探索し、キャッシュします
    public static void Begin(GameObject obj)
    {
        _list.Clear();
        UnityAssisstant.GetComponentRecursively<T>(obj, _list);
    }

    // キャッシュしたオブジェクト参照を破棄します
    public static void End()
    {
        _list.Clear();
    }
}
