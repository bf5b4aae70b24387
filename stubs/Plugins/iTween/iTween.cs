// Stands in for the iTween tweening library: MoveTo along a path over a time, and Hash.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3[] _path;
    float _time;
    float _elapsed;

    /// <summary>Keys and values in turn: Hash("path", points, "time", 2f).</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    /// <summary>Moves target through "path" (or to "position") in world space over "time" seconds (1 by default).</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween._path = args.ContainsKey("path") ? (Vector3[])args["path"] : new Vector3[] { target.transform.position, (Vector3)args["position"] };
        tween._time = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
    }

    void Update()
    {
        _elapsed += Time.deltaTime;
        float t = _time > 0 ? Mathf.Clamp01(_elapsed / _time) : 1f;
        // Equal time per segment between the path's points.
        float seg = t * (_path.Length - 1);
        int i = Mathf.Min((int)seg, _path.Length - 2);
        transform.position = Vector3.Lerp(_path[i], _path[i + 1], seg - i);
        if (t >= 1f)
        {
            Destroy(this);
        }
    }
}
