/*
 * With no parameters, instantiates the PurchaseTestWindow prefab under the NGUI root. With any
 * parameter, finds that clone and destroys it.
 */
using UnityEngine;

public class ShowPurchaseHandle : CommandHandle
{
    public void Exec(string[] paramList)
    {
        if( paramList.Length > 0)
        {
            // The path depends on Unity's "(Clone)" suffix for instantiated objects and on the
            // root object being named "UI Root".
            GameObject window = GameObject.Find("UI Root/PurchaseTestWindow(Clone)");
            if( window != null)
            {
                GameObject.Destroy(window);
            }
        }
        else
        {
            GameObject window = GameObject.Instantiate(Resources.Load<GameObject>("PurchaseTestWindow"));
            window.transform.SetParent(GlobalGameObject.Instance.NGUIRoot.transform,false);
        }
    }
}
