/*
 * Holds a serialized list of strings and two fixed node-name constants.
 */
using UnityEngine;

public class BoneNameList : MonoBehaviour
{
    public string[] content;
}


public static class GameObjectNodeName
{
    public static readonly string Weist = "Bip001 Spine";
    public static readonly string Fire = "Fire";
}
