/*
 * Fills one player's row on a score screen. Init sets the icon and names and recolors the row for
 * the local player. Later calls refresh the level, gold, equipment icons, the five stat labels and
 * the padded KDA text. ToogleInfo switches the row between its item and info views.
 */
using UnityEngine;

public class PlayerDataScript : MonoBehaviour
{
    public bool IsMySelf;
    public UILabel HeroName;
    public UILabel PlayerName;
    public UISprite HeroIcon;
    public UILabel Level;
    public UILabel KDA;
    public UILabel Gold;
    public UISprite FuWen;
    public UILabel ScoreValue;
    public UISprite[] ItemArray;
    public UILabel[] Infos;

    public GameObject ItemObj;
    public GameObject InfoObj;

    /// <summary>
    /// Color takes channels from 0 to 1, so the 255, 168, 0 components are divided by 255.
    /// </summary>
    private Color _yellowColor = new Color(255f / 255f, 168f / 255f, 0f / 255f);

    public void Init(bool isMyself, string icon, string playerName)
    {
        HeroIcon.spriteName = icon;
        HeroName.text = playerName;
        PlayerName.text = playerName;
        IsMySelf = isMyself;

        if (IsMySelf)
        {
            HeroName.color = _yellowColor;
            PlayerName.color = Color.white;
        }
    }

    public void UpdateScore(int level,int gold)
    {
        Level.text = level.ToString();
        Gold.text = gold.ToString();
    }

    public void UpdateEquip(SpaceItemSlot[] spaceItemSlots)
    {
        for (int i = 0; i < spaceItemSlots.Length; i++)
        {
            if (spaceItemSlots[i].IsEmpty())
            {
                // Empty slots clear the sprite, so no icon from an earlier update is left behind.
                ItemArray[i].spriteName = string.Empty;
            }
            else
            {
                ItemArray[i].spriteName = spaceItemSlots[i].Info.Icon2D;
            }
        }
    }

    public void UpdateInfos(int hp, int physical, int spell, int physicalHit, int spellHit)
    {
        if (Infos.Length < 5)
            return;

        Infos[0].text = hp.ToString();
        Infos[1].text = physical.ToString();
        Infos[2].text = spell.ToString();
        Infos[3].text = physicalHit.ToString();
        Infos[4].text = spellHit.ToString();
    }

    public void ToogleInfo(bool b)
    {
        ItemObj.SetActive(b);
        InfoObj.SetActive(!b);
    }

    public void UpdateKDA(int k,int d,int a)
    {
        // Fixed widths keep the columns aligned: kills 3, deaths 10 and assists 7 give " 3  /   10
        // /    7".
        KDA.text = string.Format("{0,2}{1,-2}/{2,5}{3,-2}/{4,5}", k, " ", d, " ", a);
    }
}
