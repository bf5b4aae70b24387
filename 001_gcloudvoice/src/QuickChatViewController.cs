/*
 * Runs the in-match HUD window. On open it takes the local player, seeds the recommended-equipment
 * list, subscribes to two player events and starts a one-second tick that counts game time. Each
 * tick and each bag event refreshes gold, FPS, ping and the shop recommendations, and the other
 * event refreshes the KDA panel. Recommendations are the first two unowned items of the
 * recommended list, or, when the first can't be bought, the items it is composed from, sorted by
 * price. PrepareForClose detaches and frees the event nodes and stops the tick, undoing Init.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public struct UIRecommendItemStruct
{
    public int ID;
    public string Icon;
    public string Name;
    public string Attribute;
    public string Des;
    public int BuyPrice;

    /// <summary>
    /// Builds the display row for an item from the sealed item table. Multi-line attribute text
    /// becomes one comma-separated line, and the buy price is divided by 1000 with integer
    /// division, e.g. 2550 becomes 2.
    /// </summary>
    public static UIRecommendItemStruct GetItem(int itemID)
    {
        var item = new UIRecommendItemStruct();

        var map = ViSealedDB<SpaceItemStruct>.Data(itemID);
        item.ID = map.ID;
        item.Icon = map.Icon2D;
        item.Name = map.Name;
        int attriVal = 0;
        string attributeStr = VisualSpaceItemDesc.GetAttribute(map, ref attriVal);
        attributeStr = attributeStr.Replace("\n", ",");
        item.Attribute = attributeStr;
        item.Des = map.SimpleDescription;
        item.BuyPrice = SpaceItemController.Instance.GetItemBuyPrice(itemID)/1000;

        return item;
    }
}

public class QuickChatViewController : ViewController 
{
    /// <summary>
    /// Rebuilt from scratch on every UpdateRecommend call.
    /// </summary>
    private List<UIRecommendItemStruct> _recommendItems = new List<UIRecommendItemStruct>();

    private EntityControllor _player;
    private VisualLodTickNode _timer = new VisualLodTickNode();
    private EventNode _buyItemEvent;
    /// <summary>
    /// Accumulated game time, advanced by a tenth of each tick's delta.
    /// </summary>
    private int _gameTime;
    private EventNode _gameCritiaclNode;

    public UIQuickChatWindow WindowScript
    {
        get { return GetScript<UIQuickChatWindow>(); }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_QuickChat;

        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
        Init();
    }

    protected override void PrepareForClose()
    {
        base.PrepareForClose();
        _player = null;
        // The nodes are detached from the player's event handler before DeAlloc hands them back to
        // the allocator.
        if (_buyItemEvent != null) _buyItemEvent.Detach();
        if (_gameCritiaclNode != null) _gameCritiaclNode.Detach();
        EventNodeMaker.DeAlloc(ref _buyItemEvent);
        EventNodeMaker.DeAlloc(ref _gameCritiaclNode);
        _timer.Detach();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnReturnBtnClickCallBack += _OnReturnBtnClickCallBack;
        WindowScript.OnQuickBuyItemCallback += _OnQuickBuyItemCallback;
        WindowScript.OnSignBtnClickCallBack += _OnSignBtnClickCallBack;
        WindowScript.OnMicClickCallback += _OnMicClickCallback;
        WindowScript.OnVoiceClickCallback += _OnVoiceClickCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        WindowScript.OnReturnBtnClickCallBack -= _OnReturnBtnClickCallBack;
        WindowScript.OnQuickBuyItemCallback -= _OnQuickBuyItemCallback;
        WindowScript.OnSignBtnClickCallBack -= _OnSignBtnClickCallBack;
        WindowScript.OnMicClickCallback -= _OnMicClickCallback;
        WindowScript.OnVoiceClickCallback -= _OnVoiceClickCallback;
    }

    void Init()
    {
        _player = EntityManage.Instance.Player;
        // With no player nothing is registered or started, and PrepareForClose skips the
        // unallocated event nodes.
        if (_player == null)
        {
            return;
        }
        //初始推荐装备列表
        HeroEquipStruct equipInfo = _player.LogicEntity.Info.HeroEquip.Data;
        if (equipInfo != null)
        {
            // Only the first equipment set in HeroItems seeds the recommended list.
            HeroEquipStruct.EquipsStruct equips = equipInfo.HeroItems.Array[0];
            SpaceItemController.Instance.InitTuiJianEquip(equips);
        }
        _buyItemEvent = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnUpdateBagCallback));
        _player.LogicEntity.EventHandler.Register(36, _buyItemEvent);
        _gameTime = 0;
        // Refreshes once right away so the window has data before the first one-second tick.
        UpdateData();
        _timer.SetSpan(1000);
        _timer.Attach(_UpdateGameTime);

        _gameCritiaclNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(UpdateKDAData));
        _player.LogicEntity.EventHandler.Register(46, _gameCritiaclNode);
    }

    private void UpdateKDAData(EventParam param)
    {
        if (param == null)
        {
            return;
        }
        if (_player == null)
        {
            return;
        }
        FightStatics fightStatics = _player.LogicEntity.FightStatics;
        GameStatics gameStatics = SpaceControllor.CurrentSpace.GameStatics;
        // Team totals go in as own team then enemy team: faction 1 owns KillCount1, and any other
        // faction owns KillCount2.
        if (_player.LogicEntity.Faction == 1)
        {
            WindowScript.UpdateKDA(fightStatics.KillCount, fightStatics.DieCount, fightStatics.AssistantCount, gameStatics.KillCount1, gameStatics.KillCount2);
        }
        else
        {
            WindowScript.UpdateKDA(fightStatics.KillCount, fightStatics.DieCount, fightStatics.AssistantCount, gameStatics.KillCount2, gameStatics.KillCount1);
        }
    }

    private void _UpdateGameTime(int deltaTime)
    {
        // Integer division per tick, e.g. a delta of 1000 adds 100 and a delta of 1009 also adds
        // 100. The time is shown only once it is positive.
        _gameTime += deltaTime/10;
        if (_gameTime > 0)
        {
            WindowScript.UpdateGameTime(FormatTime.SimplePrint(_gameTime, 2));
        }
        UpdateData();
    }

    void _OnMicClickCallback(bool b)
    {
        RealTimeChat.OpenMic(b);
    }

    void _OnVoiceClickCallback(bool b)
    {
        RealTimeChat.OpenSpeaker(b);
    }

    void _OnSignBtnClickCallBack(int idx)
    {
        UISignDataStruct struc = new UISignDataStruct();
        struc.EntityID = PlayerController.Instance.Player.ID;
        struc.SignIdx = idx;
        struc.SignType = SignChatEnum.Sign;
        struc.SpriteName = string.Empty;
        string des = string.Empty;
        // An index outside 0 to 2 leaves the description empty.
        switch (idx)
        {
            case 0:
                des = GameString.FOMAT_SignAttack;
                break;
            case 1:
                des = GameString.FOMAT_SignDefense;
                break;
            case 2:
                des = GameString.FOMAT_SignMuster;
                break;
            default:
                break;
        }
        struc.DesValue = des;

        ViewControllerManager.ViewGameManager.AddSign(ref struc);
    }

    void _OnChatReleasedCallback(int idx, string des)
    {
        UISignDataStruct struc = new UISignDataStruct();
        struc.EntityID = PlayerController.Instance.Player.ID;
        struc.SignIdx = idx;
        struc.SignType = SignChatEnum.Chat;
        struc.SpriteName = "button_news_sh";
        struc.DesValue = des;

        ViewControllerManager.ViewGameManager.AddSign(ref struc);
    }

    //刷新数据，比如金钱，fps，ping
    private void UpdateData()
    {
        if (_player != null)
        {
            // Gold is shown in thousands with integer division, e.g. 12999 shows as 12.
            int money = _player.LogicEntity.Property.Gold / 1000;
            WindowScript.UpdateMoney(money);
        }
        
        //fps,ping
        string fps = "Fps:" + GameApplication.Instance.FPS.ToString("0");
        WindowScript.SetFPS(fps);
        WindowScript.SetPing(GameApplication.Instance.CellPing);

        UpdateRecommend();
    }

    void OnUpdateBagCallback(EventParam ep)
    {
        UpdateData();
    }

    void _OnQuickBuyItemCallback(int id)
    {
        // The buy request is sent only if the local shop check passes.
        if (SpaceItemController.Instance.IsCanBuy(id))
        {
            CellPlayerRakNetInvoker.BuyItem(id);
        }
    }

    void _OnReturnBtnClickCallBack()
    {
        ViewControllerManager.ViewGameManager.OnGameOver(1);
    }

    #region Item

    private void UpdateRecommend()
    {
        List<int> tuiJianList = SpaceItemController.Instance.TuiJianEquipList;
        // The list is cleared first, so every call starts from an empty list, even one that
        // returns early.
        _recommendItems.Clear();
        int targetID = 0;
        int nextTargetID = 0;
        FindTargetItemID(tuiJianList, ref targetID, ref nextTargetID);

        // Zero means no unowned item was found, so nothing is added and the window is not updated.
        if (targetID == 0)
        {
            return; //已经全部装备完成
        }

        // A buyable first target is shown together with the next target. If the first target can't
        // be bought, the items it is composed from are offered instead.
        bool haveRecommend = AddRecommendItem(targetID);
        if (haveRecommend)
        {
            AddRecommendItem(nextTargetID);
        }
        else
        {
            //开始寻找逆推物品
            SearchBackItems(targetID);
        }

        WindowScript.UpdateRecommendItems(_recommendItems);
    }

    /// <summary>
    /// 寻找推荐装备列表中，用户没有购买的物品,存在两个物品
    /// </summary>
    private void FindTargetItemID(List<int> tuiJianList, ref int targetId, ref int nextTargetId)
    {
        // Scans in list order and stops once two unowned ids are found, e.g. [A owned, B, C, D]
        // gives B and C. With only one unowned id, nextTargetId keeps its incoming value, which
        // the caller sets to 0.
        bool isFindTarget = false;
        bool isFindNextTarget = false;

        for (int i = 0; i < tuiJianList.Count; i++)
        {
            bool haveItem = SpaceItemController.Instance.IsItemInBag(tuiJianList[i]);

            if (!haveItem)
            {
                if (false == isFindTarget)
                {
                    targetId = tuiJianList[i];
                    isFindTarget = true;
                }
                else if (false == isFindNextTarget)
                {
                    nextTargetId = tuiJianList[i];
                    isFindNextTarget = true;
                }
            }

            if (isFindTarget && isFindNextTarget)
            {
                break;
            }
        }
    }

    /// <summary>
    /// 添加可以购买的物品
    /// </summary>
    /// <param name="itemID"></param>
    /// <returns></returns>
    private bool AddRecommendItem(int itemID)
    {
        // Zero is the "no item" value from FindTargetItemID, so nothing is added.
        if (itemID == 0)
        {
            return false;
        }

        bool canBuy = SpaceItemController.Instance.IsCanBuy(itemID);
        if (canBuy)
        {
            _recommendItems.Add(UIRecommendItemStruct.GetItem(itemID));
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 寻找逆推物品
    /// </summary>
    /// <param name="itemID"></param>
    private void SearchBackItems(int itemID)
    {
        var items = SpaceItemController.Instance.GetAllBackComposeItem(itemID);

        if (items == null || items.Count == 0)
        {
            return;
        }

        var canBuyList = GetAllCanBuyItems(items);

        // The comparison puts higher prices first, e.g. prices 300, 800, 500 become 800, 500, 300.
        canBuyList.Sort(SortItemByPrice);
        _recommendItems.AddRange(canBuyList);
    }

    private int SortItemByPrice(UIRecommendItemStruct left, UIRecommendItemStruct rigth)
    {
        if (left.BuyPrice > rigth.BuyPrice)
        {
            return -1;
        }
        else if (left.BuyPrice == rigth.BuyPrice)
        {
            return 0;
        }
        return 1;
    }

    ///找出所有的可以购买的物品
    private List<UIRecommendItemStruct> GetAllCanBuyItems(List<SpaceItemStruct> items)
    {
        List<UIRecommendItemStruct> list = new List<UIRecommendItemStruct>();

        // An id already in the result is skipped, so an item that appears more than once is listed
        // once. Ownership here is checked with IsItemInBackBag.
        for (int i = 0; i < items.Count; i++)
        {
            //重复的过滤掉
            bool repeatValue = IsRepeat(items[i].ID, list);
            if (repeatValue)
            {
                continue;
            }

            //包里面有的物品不再推荐
            bool haveItem = SpaceItemController.Instance.IsItemInBackBag(items[i].ID);

            if (!haveItem && !repeatValue)
            {
                //判断是否可以购买
                bool canBuy = SpaceItemController.Instance.IsCanBuy(items[i].ID);

                if (canBuy)
                {
                    list.Add(UIRecommendItemStruct.GetItem(items[i].ID));
                }
            }
        }

        return list;
    }

    private bool IsRepeat(int itemID, List<UIRecommendItemStruct> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (itemID == list[i].ID)
            {
                return true;
            }
        }
        return false;
    }

    #endregion
}
