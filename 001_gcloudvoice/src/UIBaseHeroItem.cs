/*
 * Base hero list entry filled from UIBaseHeroStruct. It names its GameObject after the hero ID,
 * and subclasses override the empty SetSelectIconState to show selection.
 */
using UnityEngine;

public class UIBaseHeroItem : UIBaseItemTemplate<UIBaseHeroStruct>
{
    public uint ItemID;
    public int LocationMask;
    public UILabel NameLabel;
    public UISprite SpriteHeroIcon;

    public override void Init(UIBaseHeroStruct data)
    {
        gameObject.name = data.ID.ToString();
        ItemID = data.ID;
        LocationMask = data.LocationMask;
        NameLabel.text = data.Name;
        SpriteHeroIcon.spriteName = data.Icon;
    }

    public virtual void SetSelectIconState(bool isSelect)
    {

    }
}
