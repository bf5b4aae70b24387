using System.Collections.Generic;
using UnityEngine;

public class UIInviteFriendPanel : UIBaseItemListPanel<UIFriendStruct, UIPlayerInviteItem>
{
    public UIToggle SelectToggle;
    public UIToggle DeleteToggle;

    public UISprite[] PlayerIcons;    

    public override void Initialize()
    {
        base.Initialize();
        SelectToggle.value = false;
        DeleteToggle.value = false;
        for (int i = 0; i < PlayerIcons.Length; i++)
        {
            PlayerIcons[i].gameObject.SetActive(false);
        }
    }

    public void SetIcons(List<uint> iconList)
    {
        // An empty list only resets the toggles; the icons that were shown stay as they are.
        if (iconList.Count == 0)
        {
            SelectToggle.value = false;
            DeleteToggle.value = false;
            return;
        }
        SelectToggle.enabled = true;
        int i = 0;
        for (i = 0; i < PlayerIcons.Length && i < iconList.Count; i++)
        {
            PlayerIcons[i].gameObject.SetActive(true);
            PlayerIcons[i].spriteName = iconList[i].ToString();
        }

        // Hides any icons left over from a longer earlier list.
        for (; i < PlayerIcons.Length; i++)
        {
            PlayerIcons[i].gameObject.SetActive(false);
        }
    }

    public void SetDeleteBtnState(bool isOpen)
    {
        List<UIPlayerInviteItem> list = ItemList;
        for (int i = 0; i < list.Count; i++)
        {
            list[i].SetDeleteState(isOpen);
        }
        if (list.Count == 0)
        {
            DeleteToggle.value = false;
        }
    }

    public void SetUnReadChatCount(ulong friendID,int count)
    {
        List<UIPlayerInviteItem> list = ItemList;
        for (int i = 0; i < list.Count; i++)
        {
            if (friendID == list[i].Id)
            {
                list[i].SetRedDot(count);
                // IDs are taken as unique, so only the first match gets the count.
                break;
            }
        }
    }
}
