/*
 * Draws a debug sphere at each unit's logic position. Update keeps one half-scale sphere per unit,
 * creating it on the first call and naming it after the unit's ID. Each call moves the sphere to
 * the converted logic position, and once the unit is dead the sphere is destroyed and forgotten.
 */
using UnityEngine;
using System.Collections.Generic;

public static class LogicDebugGameObject
{
    public static bool DebugLogicPosition = false;
    static Dictionary<GameUnit, GameObject> gameobjects = new Dictionary<GameUnit, GameObject>();
    public static void Update(GameUnit unit)
    {


        GameObject go = null;
        gameobjects.TryGetValue(unit, out go);

        if (unit.IsDead())
        {
            if (go != null)
            {
                GameObject.DestroyImmediate(go);
                gameobjects.Remove(unit);
            }
            return;
        }
        else
        {
            if (go == null)
            {
                go = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                go.name = unit.ID.ToString();
                go.transform.localScale = Vector3.one * 0.5f;
                gameobjects.Add(unit, go);
            }
            go.transform.position = MathConvert.Convert(unit.PosProvider.Value);
        }
    }
}
