/*
 * GameObject.Find only returns active objects, so this deactivates the active root named Scene.
 */
using UnityEngine;
public class HideAllSceneCommandHandle : CommandHandle
{

    public HideAllSceneCommandHandle(){ }
    public void Exec(string[] paramList)
    {
        GameObject scene_root = GameObject.Find("Scene");
        scene_root.transform.gameObject.SetActive(false);
    }
}
