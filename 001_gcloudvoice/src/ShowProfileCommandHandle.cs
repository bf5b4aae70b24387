/*
 * Toggles the ProfileAssisstant component on the global game object, so each call flips it on or
 * off.
 */
using UnityEngine;
using ms.gameTools.AStar;

public class ShowProfileCommandHandle : CommandHandle
{
    public ShowProfileCommandHandle() { }
    public void Exec(string[] paramList)
    {
        var profile = GlobalGameObject.Instance.GetComponent<ProfileAssisstant>();
        profile.enabled = !profile.enabled;
    }

}
