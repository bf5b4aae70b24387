/*
 * Sets LogicDebugGameObject.DebugLogicPosition; this command only ever sets it to true.
 */
using SGTY.Protocal;
using UnityEngine;
public class DebugLogicGameObject : CommandHandle
{
    public DebugLogicGameObject() { }
    public void Exec(string[] paramList)
    {
        LogicDebugGameObject.DebugLogicPosition = true;
    }
}
