/*
 * Shows one match from the player's record. Init takes the member at index Leader in the result's
 * member array and fills the hero icon, level, money, match time, a K/D/A label, and item icons
 * looked up by item ID.
 */
using UnityEngine;
using System.Text;

public class PlayerRecordItem : UIBaseItemTemplate<ViReceiveDataArrayNode<ReceiveDataGameResultProperty>>
{
    public uint ID;
    public UISprite HeroIcon;
    public UILabel Level;
    public UILabel StateDes;
    public UILabel KDA;
    public UILabel Gold;
    public UILabel Model;
    public UILabel GameDate;
    public UILabel GameTime;

    public UISprite[] ItemList;

    public override void Init(ViReceiveDataArrayNode<ReceiveDataGameResultProperty> data)
    {
        ReceiveDataGameResultProperty p = data.Property;
        // An out-of-range Leader, such as 5 with five members, leaves the item unchanged.
        if (p.Leader >= p.Array.GetLength())
            return;

        ReceiveDataPlayerGameResultMemberPropertyPtr v = p.Array[(int)p.Leader];
        PlayerGameResultMemberProperty vv = v.Member.Data;

        HeroIcon.spriteName = vv.Hero.ToString();
        Level.text = vv.Level.ToString();
        Gold.text = vv.Money.ToString(); ;
        GameDate.text = FormatTime.SimplePrint(data.Property.Time, (int)FormatState.HourMinuteSecond);

        UpdateKDA(vv.KillCount, vv.DeadCount, vv.AssistCount);
        PlayerSpaceItemArrayProperty itemArrayProperty = vv.ItemList;
        UpdateItemList(ref itemArrayProperty);
    }

    private void UpdateKDA(int KillCount,int DieCount,int AssistantCount)
    {
		StringBuilder str = new StringBuilder();
        // Unlike the score row, there is no padding here, so 4 kills, 2 deaths and 9 assists read
        // 4/2/9.
        str.Append(KillCount);
        str.Append('/');
        str.Append(DieCount);
        str.Append('/');
        str.Append(AssistantCount);
        KDA.text = str.ToString();
    }

    private void UpdateItemList(ref PlayerSpaceItemArrayProperty data)
    {
        // Stops at the shorter of the item array and the sprite list, so 6 items and 4 sprites
        // fill 4; an ID missing from the database leaves that sprite as it was.
        for (int i = 0; i < data.GetLength() && i < ItemList.Length; i++)
        {
            SpaceItemStruct itemData = ViSealedDB<SpaceItemStruct>.GetData(data[i].Value);
            if (itemData != null)
            {
                ItemList[i].spriteName = itemData.Icon2D;
            }
        }
    }
}
