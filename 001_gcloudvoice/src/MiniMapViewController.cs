/*
 * Runs the mini-map window. While the window is open, it listens for the local player's
 * game-critical event and turns each kill into a kill tip with killer and victim icons. Init
 * allocates and registers the event node on open, and PrepareForClose clears the window and
 * detaches and frees that node, so each open gets a fresh registration. An outside caller drives
 * the per-frame refresh through Update. Bleed, death and sign effects are passed straight to the
 * window.
 */
using UnityEngine;
using Vi.Core.GameLogic;

using Vi.Core;
public class MiniMapViewController : ViewController
{
    /// <summary>
    /// Event node registered on the player's entity while the window is open; it is allocated in
    /// Init and freed in PrepareForClose.
    /// </summary>
    private EventNode _gameCritiaclNode;

    private VisualLodTickNode _timer = new VisualLodTickNode();

    #region 属性(Property)
    public UIMiniMapWindow WindowScript
    {
        get { return GetScript<UIMiniMapWindow>(); }
    }
    #endregion

    #region 方法(Method)
    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_MiniMap;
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
		WindowScript.Clear();
        _gameCritiaclNode.Detach();
        EventNodeMaker.DeAlloc(ref _gameCritiaclNode);

        _timer.Detach();
    }
    #endregion

    #region 私有方法(Method)
    private void Init()
    {
        _gameCritiaclNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(UpdateKDAData));
        EntityManage.Instance.Player.LogicEntity.EventHandler.Register(Vi.Core.EventType.EntityEvent_GameCritical, _gameCritiaclNode);
    }

    private void UpdateKDAData(EventParam param)
    {
        // Events without a parameter, or with a parameter of another type, produce no kill tip.
        if (param == null)
        {
            return;
        }
        GameStaticsChangeEventParam gscep = param as GameStaticsChangeEventParam;
        if(gscep == null)
        {
            return;
        }
        // Friendliness is judged from the killer's faction: a friendly kill marks the left
        // (killer) side friendly and the right (victim) side not, and an enemy kill does the
        // reverse.
        bool bFriend = PlayerController.Instance.Player.IsFriend(gscep.KillFaction);

        var leftData = new UIKillDataStruct();
        leftData.IsLeftFriend = bFriend;
        leftData.IsRightFriend = !bFriend;
        // A single pass over all entities fills both icons; an ID that matches no entity leaves
        // that icon at the struct's default.
        foreach (var data in EntityManage.Instance.AllEntity)
        {
            if (data.Value.LogicEntity.ID == gscep.KillerId)
            {
                leftData.LeftIcon = data.Value.LogicEntity.Info.EntityInfo.Data.Icon;
            }
            if(data.Value.LogicEntity.ID == gscep.DeathId)
            {
                leftData.RightIcon = data.Value.LogicEntity.Info.EntityInfo.Data.Icon;
            }
        }
        WindowScript.ShowKillTip(ref leftData);
    }

    public void SetBleedEffect(bool b)
    {
        if (WindowScript == null)
        {
            return;
        }
        WindowScript.SetBleedEffect(b);
    }
    public void SetDeadEffect(bool b)
    {
        if (WindowScript == null)
        {
            return;
        }
        WindowScript.SetDeadEffect(b);
    }

    public void Update(float deltaTime)
    {
        if (WindowScript == null)
        {
            return;
        }
        // Refresh is skipped while the window is hidden or no player controller exists, so it can
        // be called every frame without checks.
        if (IsShow() == false)
        {
            return;
        }
        if (PlayerController.Instance == null)
        {
            return;
        }
        GameUnit player = PlayerController.Instance.Player;
        WindowScript.UpdateHero(player);
        WindowScript.UpdateSoldier(player);
        WindowScript.UpdateBuildings();
        WindowScript.UpdateBases();
    }

    public void ShowSign(ref UISignDataStruct data)
    {
        WindowScript.ShowSign(ref data);
    }
    #endregion
}
