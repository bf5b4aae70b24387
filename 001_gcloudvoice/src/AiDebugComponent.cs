/*
 * MonoBehaviour that holds an AIControl reference on a GameObject, adding no behaviour.
 */
using UnityEngine;

public class AiDebugComponent : MonoBehaviour {
    public AIControl ai;

}
