/*
 * Hero list item that shows IconMask while selected and starts with it hidden.
 */
using UnityEngine;

public class SelectHeroScript : UIBaseHeroItem
{
    public UISprite IconMask;

    public override void Initialize()
    {
        IconMask.gameObject.SetActive(false);
    }

    public override void SetSelectIconState(bool isSelect)
    {
        IconMask.gameObject.SetActive(isSelect);
    }
}
