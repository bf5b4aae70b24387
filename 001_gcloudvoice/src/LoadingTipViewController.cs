/*
 * Shows or hides the loading tip object that the constructor finds by name under the UI root; if
 * it was not found, Open and Close do nothing.
 */
using UnityEngine;


public class LoadingTipViewController
{
    private Transform _tipObj;

    public LoadingTipViewController() 
    { 
        _tipObj = GlobalGameObject.Instance.NGUIRoot.transform.FindChild(UIResourceName.WIN_LoadingTip);
    }

    public void Open()
    {
        
        if(_tipObj != null)
        {
            _tipObj.gameObject.SetActive(true);    
        }
    }

    public void Close()
    {
        if (_tipObj != null)
        {
            _tipObj.gameObject.SetActive(false);
        }
    }
}
