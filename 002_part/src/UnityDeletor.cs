/*
 * Keeps a static list of GameObjects that move at a fixed velocity on each Update and are
 * destroyed once their expiry time passes; Clear destroys every queued object at once.
 */
using UnityEngine;
using System.Collections.Generic;
public static class UnityDeletor {

    private static List<Node> _list = new List<Node>();

    public static void Add( GameObject obj, long nowTime, float delay, Vector3 speed )
    {
        Node node;
        node = new Node();
        node.Obj = obj;
        // delay is multiplied by 100 and passed through ViMathDefine.IntNear before being added to
        // nowTime, so delay 1.5 adds about 150.
        node.Time = nowTime + ViMathDefine.IntNear((delay * 100f));
        node.Speed = speed;
        _list.Add(node);
    }

    public static void Clear()
    {
        for (int i = _list.Count - 1; i >= 0; i --)
        {

            GameObject.Destroy(_list[i].Obj);

        }

        _list.Clear();

    }

    public static void Update( long nowTime, float deltaTime )
    {
        long t = nowTime;
        // Walks backwards so RemoveAt does not skip entries, and entries whose object was already
        // destroyed elsewhere are simply dropped.
        for (int i = _list.Count - 1; i >= 0; i--)
        {
            Node node = _list[i];
            if (node.Obj == null)
            {
                _list.RemoveAt(i);
            }
            else if (node.Time < t)
            {
                GameObject.Destroy(node.Obj);
                _list.RemoveAt(i);
            }
            else
            {
                // Translate without a Space argument moves in local space, so Speed follows the
                // object's own axes.
                node.Obj.transform.Translate(deltaTime * node.Speed);
            }
        }
    }

    private struct Node
    {

        public GameObject Obj;
        public long Time;
        public Vector3 Speed;

    }

}
