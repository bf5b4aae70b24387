/*
 * Builds a grid of video entries from a list of names and reports item selections and play presses
 * through optional callbacks. Init rebuilds the list and hides the play button; SetPlayVedioState
 * later shows the button with a description.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIWatchVedioWindow : UIBaseWindow
{
    public UIDelegate.Dele OnPlayVedioCallback;
    public UIDelegate.Dele<int> OnVedioItemCallback;
    public GameObject VedioItemTemplate;
    public UIGrid Grid;
    public UILabel VedioDes;
    public GameObject PlayVedioBtn;

    public override void Initialize()
    {
        // The template only serves as a clone source, so it is hidden before base setup.
        UIHelp.UpdateObjectVisible(VedioItemTemplate,false);
        base.Initialize();
    }

    public void OnPlayVedioMsg()
    {
        if (null != OnPlayVedioCallback)
        {
            OnPlayVedioCallback();
        }
    }

    public void OnVedioItemMsg(int idx)
    {
        if (null != OnVedioItemCallback)
        {
            OnVedioItemCallback(idx);
        }
    }

    public void Init(List<string> vedioList)
    {
        // Old entries are destroyed first so repeated calls don't stack items; each new item gets
        // its position in vedioList as Idx.
        NGUITools.DestroyChildren(Grid.transform);
        UIHelp.UpdateObjectVisible(PlayVedioBtn, false);
        for (int i = 0; i < vedioList.Count; i++)
        {
            GameObject item = UnityAssisstant.InstantiateAsChild(VedioItemTemplate, Grid.transform);
            VedioItemScript vedioItem = item.GetComponent<VedioItemScript>();
            vedioItem.Idx = i;
            vedioItem.VedioName.text = vedioList[i];
        }
        Grid.repositionNow = true;
    }

    public void SetPlayVedioState(string vedioInfo)
    {
        UIHelp.UpdateObjectVisible(PlayVedioBtn, true);
        VedioDes.text = vedioInfo;
    }

}
