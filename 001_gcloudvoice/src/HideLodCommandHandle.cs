/*
 * Flips the active state of the child named lod under the Dynamic root, so repeated calls
 * alternate between hide and show.
 */
using UnityEngine;
public class HideLodCommandHandle : CommandHandle
{
    public HideLodCommandHandle() { }
    public void Exec(string[] paramList)
    {
        GameObject dynamic_root = GameObject.Find("Dynamic");
        Transform trans = dynamic_root.transform.FindChild("lod");
        trans.gameObject.SetActive(!trans.gameObject.activeSelf);
    }
}
