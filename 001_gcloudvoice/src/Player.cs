/*
 * Local player entity that is Player.Instance from Start until PreEnd and takes its display name
 * from the GUName property. It answers queries about heroes, skins, items and daily sign-in from
 * its received properties. On creation it asks the server for a PVE match party with space 1 and
 * then enters the hall; incoming chat is passed to the hall view. Skin IDs encode their hero:
 * rounding down to a multiple of ten gives the hero ID, and a skin ID equal to its hero ID means
 * the hero's default look.
 */
using System;
using System.Collections.Generic;

public class Player : ViSimpleEntity<PlayerReceiveProperty>, ViEntity, ViRPCEntity
{
    public static Player Instance;

    private ViRefNode2<ViEntity> _attachUpdate = new ViRefNode2<ViEntity>();

    //---------------------------------------------------
    public string Name
    {
        get { return Property.GUName; }
    }

    public void Start()
    {
        base.Start();
        Instance = this;
    }

    public void AftStart()
    {
    }

    public void ClearCallback()
    {
        _attachUpdate.Data = null;
        _attachUpdate.Detach();

        base.ClearCallback();
    }

    public void PreEnd()
    {
        Instance = null;
        base.PreEnd();
    }

    public void End()
    {
        base.End();
    }

    public void AftEnd()
    {
        base.AftEnd();
    }

    //---------------------------------------------
    public void OnCreateEntity()
    {
        PlayerCenterInvoker.CreatePartyMatch(this, (byte)PvpMode.PVEPrimary);

        List<uint> spaceIDList = new List<uint>();
        spaceIDList.Add(1);
        // The space list holds only space ID 1; OnCreatePartyMatch repeats these same two requests
        // without entering the hall.
        PlayerCenterInvoker.SetPartyMatchSpace(this, (uint)PvpMode.PVEPrimary, spaceIDList);
        ViDebuger.Notice("enter hall...");//进入游戏
        ViewControllerManager.EnterHall();
    }

    public void OnCreatePartyMatch()
    {
        PlayerCenterInvoker.CreatePartyMatch(this, (byte)PvpMode.PVEPrimary);

        List<uint> spaceIDList = new List<uint>();
        spaceIDList.Add(1);
        PlayerCenterInvoker.SetPartyMatchSpace(this, (uint)PvpMode.PVEPrimary, spaceIDList);
    }

    public void OnChatToSelf(PlayerIdentificationProperty sayer, string content)
    {
        ViewControllerManager.ViewHallManager.AddChatRecord(ref sayer,content,false);
    }

    public void OnSelfChatTo(PlayerIdentificationProperty Sayer, string content)
    {
        ViewControllerManager.ViewHallManager.AddChatRecord(ref Sayer, content, true);
    }

    public void OnChat(byte channel, PlayerIdentificationProperty sayer, string content)
    { 
    
    }

    public static bool IsActiveTime(ViActiveDurationDate date)
    {
        return date.IsActive(AppTimer.Instance.Time1970);
    }


    public bool IsDailySign()
    {
        LoginActivityProperty activeProperty = Property.LoginActivityProperty;
        if (activeProperty.LoginDayCount > activeProperty.StateList.GetLength())
        { 
        //超过单月最大登陆天数,返回true
            return true;
        }
        // Otherwise the player counts as signed only if each of the first LoginDayCount days is
        // received; LoginDayCount 3 with states Received, Received, other returns false, and
        // LoginDayCount 0 returns true.
        for (int i = 0; i < activeProperty.LoginDayCount; ++i)
        {
            if (activeProperty.StateList[i].Value != (int)SignDayState.IsReceived)
            {
                return false;
            }
        }
        return true;
    }


    public bool GetVisualID(uint heroID, int visualID, ref int nVisualID)
    {
        ushort idx = 0;
        if (this.GetSkinIdx(heroID, ref idx))
        {
            // The visual ID is offset by the hero's selected skin index, so base 500 with UseSkin
            // 2 gives 502; if the hero is not owned, the base ID is returned with false.
            nVisualID = visualID + idx;
            return true;
        }

        nVisualID = visualID;
        return false;
    }

    public bool GetSkinIdx(uint heroID, ref ushort idx)
    {
        ReceiveDataHeroProperty hero;
        bool isExist = Property.HeroList.TryGetValue(heroID, out hero);
        if (isExist)
        {
            // idx is written only when the hero is in HeroList; otherwise the caller's value is
            // left unchanged.
            idx = hero.UseSkin.Value;
            return true;
        }
        return false;
    }

    public bool GetSkinIdx(uint heroID, uint skinID, ref ushort idx)
    {
        EntitySkinStruct skins = ViSealedDB<EntitySkinStruct>.GetData(heroID);
        if (skins == null)
        {
            return false;
        }

        // Linear search of this hero's skin table; the position found is the index used into the
        // hero's received SkinList.
        for (ushort i = 0; i < skins.Count; ++i)
        {
            if (skinID == skins.HeroSkins[i].Value)
            {
                idx = i;
                return true;
            }
        }
        return false;
    }

    public bool HasHero(uint heroID)
    {
        // Also accepts a skin ID, because the ID is rounded down to its hero ID first; the hero
        // counts as owned only when its EndTime is 0.
        heroID = GetHeroID(heroID);

        ReceiveDataHeroProperty hero;
        bool isExist = Property.HeroList.TryGetValue(heroID, out hero);

        if (isExist == false)
        {
            return false;
        }

        return hero.EndTime == 0;
    }

    public bool HasSkin(uint skinID)
    {
        if (HasHero(skinID) == false)
        {
            return false;
        }

        // For example, skin 1023 maps to hero 1020, while skin 1020 is the hero itself and needs
        // no further check.
        uint heroID = GetHeroID(skinID);

        if (heroID == skinID)
        {
            return true;       // 默认英雄
        }

        ReceiveDataHeroProperty hero;
        bool isExist = Property.HeroList.TryGetValue(heroID, out hero);
        if (isExist == false)
        {
            return false;
        }

        ushort idx = 0;
        if (this.GetSkinIdx(heroID, skinID, ref idx) == false)
        {
            return false;
        }

        ReceiveDataSkinArrayProperty skins = hero.SkinList;
        // The table index must also fit within the received SkinList, and the skin counts as owned
        // only in the Allocated state.
        if (idx >= skins.GetLength())
        {
            return false;
        }
        ReceiveDataSkinProperty skinProperty = skins[idx];
        return skinProperty.State == (byte)LobbyState.Allocated;
    }

    public bool GetSkinProperty(uint skinID, ref ReceiveDataSkinProperty skinProperty)
    {
        if (HasHero(skinID) == false)       // 没有英雄就没有皮肤
        {
            return false;
        }
        uint heroID = GetHeroID(skinID);
        if (heroID == skinID)
        {
            // A default-look ID writes nothing and returns false here, whereas HasSkin returns
            // true for it.
            return false;       // 默认英雄
        }
        ReceiveDataHeroProperty hero;
        bool isExist = Property.HeroList.TryGetValue(heroID, out hero);
        if (isExist == false)
        {
            return false;
        }

        ushort idx = 0;
        if (this.GetSkinIdx(heroID, skinID, ref idx) == false)
        {
            return false;
        }

        ReceiveDataSkinArrayProperty skins = hero.SkinList;
        if (idx >= skins.GetLength())
        {
            return false;
        }
        skinProperty = skins[idx];
        return true;
    }

    public bool IsDressSkin(uint heroID, uint skinID)
    {
        return false;
    }

    public bool HasItem(uint itemID)
    {
        // Only checks whether any stack has this template, whatever its count.
        for (int idx = 0; idx < Property.ItemList.Array.Count; idx++)
        {
            ReceiveDataItemProperty one = Property.ItemList.Array[idx].Property;
            if (itemID == (uint)one.Template)
            {
                return true;
            }
        }
        return false;
    }

    public bool HasItem(uint itemID, int count)
    {
        for (int idx = 0; idx < Property.ItemList.Array.Count; idx++)
        {
            ReceiveDataItemProperty one = Property.ItemList.Array[idx].Property;
            if (itemID != (uint)one.Template)
            {
                continue;
            }
            // Returns on the first stack with a matching template, so counts spread across several
            // stacks are not added together.
            return one.StackCount >= count;
        }
        return false;
    }

    private uint GetHeroID(uint skinID)
    {
        // Integer division drops the last digit: 1023 / 10 * 10 = 1020.
        return skinID / 10 * 10;
    }

}
