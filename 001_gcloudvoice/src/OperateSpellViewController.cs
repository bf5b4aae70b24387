/*
 * Controls the combat panel: three spell buttons, three attack buttons, the skill level-up buttons
 * and a back-home button. On open, Init binds the skill slots and spell hints to the window, and
 * RegisterEvent subscribes to the local player's level and energy properties and its spell-change
 * and upgrade events. All of these are detached on close. Pressing a spell shows aim hints and
 * starts a one-second timer that shows a skill tip unless dragging starts first. A release casts
 * through the slots with no target, a position or an angle, unless the window flagged the cast as
 * cancelled.
 */
using UnityEngine;
using Vi.Core.GameLogic;
using Vi.Assist;
using Vi.Math;
using Vi.Core;
using AppMsg;
using AppMsgProduce;

public class OperateSpellViewController : ViewController
{
    /// <summary>
    /// Skill-slot wrapper bound to the window's spell hints in Init and detached on close; every
    /// cast goes through it.
    /// </summary>
    private VisualSkillSlots _slots = new VisualSkillSlots();
    /// <summary>
    /// Timer for the hold-to-show skill tip; it is attached on a spell press and detached when it
    /// fires, on drag start, on release and on close.
    /// </summary>
    private AppLodTickNode _timer = new AppLodTickNode();

    /// <summary>
    /// Index of the last pressed spell, read by the timer callback when it shows the tip.
    /// </summary>
    private int _currentSkillIdx = 0;

    /// <summary>
    /// Local player captured by RegisterEvent; the level-up, readiness and icon code use it.
    /// </summary>
    private GameUnit _player;

    private Int32PropertyNotifier _notifierLevel;
    private Int32PropertyNotifier _notifierEnergy;
    private EventNode _startShapeShift;
    private EventNode _endShapeShift;
    private EventNode _changeSkill;
    private EventNode _onUpgradeSkill;

    #region 属性(Property)
    public UIOperateSpellWindow WindowScript { get { return GetScript<UIOperateSpellWindow>(); } }
    #endregion

    #region 方法(Method)
    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_OperateSpell;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        // Init runs before the base preparation; it captures _player through RegisterEvent, which
        // InitSkillIcon needs.
        Init();
        base.PrepareWhenOpen();
    }

    protected override void PrepareForClose()
    {
        // Undoes Init: slots, hint controller and every player subscription are released here.
        _slots.Detach();
        WindowScript.AttackHint.Clear();

        _timer.Detach();

        SpellHintController.Instance.Destroy();
        UnRegisterEvent();
    }
    #endregion

    #region 私有方法-绑定回调事件(Method-Evant CallBack)
    protected override void RegisterEventCallback()
    {
        // The three level-up buttons share one handler, which receives the button's index.
        WindowScript.OnFirstLevelUpCallback += _LevelUpCallBack;
        WindowScript.OnSecendLevelUpCallback += _LevelUpCallBack;
        WindowScript.OnSuperLevelUpCallback += _LevelUpCallBack;

        WindowScript.SpellHint1.OnSpellPressingCallback += _OnSpellPressingCallback;
        WindowScript.SpellHint2.OnSpellPressingCallback += _OnSpellPressingCallback;
        WindowScript.SpellHint3.OnSpellPressingCallback += _OnSpellPressingCallback;
        WindowScript.AttackHint.OnPressingCallback += _OnAttackPressingCallback;
        WindowScript.AttackHintSoldier.OnPressingCallback += _OnAttackSoldierPressingCallback;
        WindowScript.AttackHintTower.OnPressingCallback += _OnAttackTowerPressingCallback;

        WindowScript.SpellHint1.OnSpellReleasedCallback += _OnSpellReleasedCallback;
        WindowScript.SpellHint2.OnSpellReleasedCallback += _OnSpellReleasedCallback;
        WindowScript.SpellHint3.OnSpellReleasedCallback += _OnSpellReleasedCallback;
        WindowScript.AttackHint.OnReleaseCallback += _OnAttackReleasedCallback;
        WindowScript.AttackHintSoldier.OnReleaseCallback += _OnAttackReleasedCallback;
        WindowScript.AttackHintTower.OnReleaseCallback += _OnAttackReleasedCallback;
        
        // Starting to drag any spell stick cancels the pending skill tip.
        SpellJoystic.OnSpellDragStartCallback += _OnSpellDragStartCallback;

        WindowScript.SpellHint1.OnSpellReleasedPosCallBack += _OnSpellReleasedPosCallBack;
        WindowScript.SpellHint2.OnSpellReleasedPosCallBack += _OnSpellReleasedPosCallBack;
        WindowScript.SpellHint3.OnSpellReleasedPosCallBack += _OnSpellReleasedPosCallBack;

        WindowScript.SpellHint1.OnSpellReleasedAngleCallBack += _OnSpellReleasedAngleCallBack;
        WindowScript.SpellHint2.OnSpellReleasedAngleCallBack += _OnSpellReleasedAngleCallBack;
        WindowScript.SpellHint3.OnSpellReleasedAngleCallBack += _OnSpellReleasedAngleCallBack;

        WindowScript.OnBackHomeClickCallback += _OnBackHomeClickCallback;
    }

    protected override void UnregisterAllCallback()
    {
        WindowScript.OnFirstLevelUpCallback -= _LevelUpCallBack;
        WindowScript.OnSecendLevelUpCallback -= _LevelUpCallBack;
        WindowScript.OnSuperLevelUpCallback -= _LevelUpCallBack;

        WindowScript.SpellHint1.OnSpellPressingCallback -= _OnSpellPressingCallback;
        WindowScript.SpellHint2.OnSpellPressingCallback -= _OnSpellPressingCallback;
        WindowScript.SpellHint3.OnSpellPressingCallback -= _OnSpellPressingCallback;
        WindowScript.AttackHint.OnPressingCallback -= _OnAttackPressingCallback;
        WindowScript.AttackHintSoldier.OnPressingCallback -= _OnAttackSoldierPressingCallback;
        WindowScript.AttackHintTower.OnPressingCallback -= _OnAttackTowerPressingCallback;

        WindowScript.SpellHint1.OnSpellReleasedCallback -= _OnSpellReleasedCallback;
        WindowScript.SpellHint2.OnSpellReleasedCallback -= _OnSpellReleasedCallback;
        WindowScript.SpellHint3.OnSpellReleasedCallback -= _OnSpellReleasedCallback;
        WindowScript.AttackHint.OnReleaseCallback -= _OnAttackReleasedCallback;
        WindowScript.AttackHintSoldier.OnReleaseCallback -= _OnAttackReleasedCallback;
        WindowScript.AttackHintTower.OnReleaseCallback -= _OnAttackReleasedCallback;
        SpellJoystic.OnSpellDragStartCallback -= _OnSpellDragStartCallback;

        WindowScript.SpellHint1.OnSpellReleasedPosCallBack -= _OnSpellReleasedPosCallBack;
        WindowScript.SpellHint2.OnSpellReleasedPosCallBack -= _OnSpellReleasedPosCallBack;
        WindowScript.SpellHint3.OnSpellReleasedPosCallBack -= _OnSpellReleasedPosCallBack;


        WindowScript.SpellHint1.OnSpellReleasedAngleCallBack -= _OnSpellReleasedAngleCallBack;
        WindowScript.SpellHint2.OnSpellReleasedAngleCallBack -= _OnSpellReleasedAngleCallBack;
        WindowScript.SpellHint3.OnSpellReleasedAngleCallBack -= _OnSpellReleasedAngleCallBack;


        WindowScript.OnBackHomeClickCallback -= _OnBackHomeClickCallback;
    }

    private void Init()
    {
        // Order matters: RegisterEvent sets _player before InitSkillIcon reads it.
        _slots.Init(WindowScript.SpellHints);
        RegisterEvent();

        SpellHintController.Instance.InitSpellJoystic(WindowScript.SpellHints);
        SpellHintController.Instance.CreateAreaHint();

        WindowScript.InitSkillIcon(_player);
    }
    private void RegisterEvent()
    {
        // Detaching first means a repeat call, as from ShapeShift, replaces the subscriptions
        // instead of doubling them; the player is read again on every call.
        UnRegisterEvent();
        _player = PlayerController.Instance.Player;
        _notifierLevel = new Int32PropertyNotifier(false, NotifierLevel);
        _player.Property._level.Register(_notifierLevel);

        _notifierEnergy = new Int32PropertyNotifier(false, NotifierEnergy);
        _player.Property._energy.Register(_notifierEnergy);

        _changeSkill = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnChangeSkillCallback));
        _player.EventHandler.Register(Vi.Core.EventType.EntityEvent_ChangeSpell, _changeSkill);
        _onUpgradeSkill = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnUpgradeSkillCallback));
        _player.EventHandler.Register(Vi.Core.EventType.EntityEvent_UpgradeSpell, _onUpgradeSkill);
    }
    private void UnRegisterEvent()
    {
        if (_notifierLevel != null)
        {
            _notifierLevel.Detach();
        }
        if (_notifierEnergy != null)
        {
            _notifierEnergy.Detach();
        }
        if (_startShapeShift != null)
        {
            _startShapeShift.Detach();
        }
        if (_endShapeShift != null)
        {
            _endShapeShift.Detach();
        }
        if (_changeSkill != null)
        {
            _changeSkill.Detach();
        }
        if (_onUpgradeSkill != null)
        {
            _onUpgradeSkill.Detach();
        }
    }
    private void NotifierEnergy(int preEnergy, int currentEnergy)
    {
        // Only the new energy is used; the maximum is read again on each change, so the bar always
        // uses the current cap.
        int maxMp = PlayerController.Instance.Player.Property.MaxEnergy;
        WindowScript.NotifierEnergy(currentEnergy, maxMp);
    }

    private void NotifierLevel(int oldLevel, int currentLevel)
    {
        WindowScript.RefurbishUpdateSkillBtn(_player);
    }

    private void _LevelUpCallBack(int index)
    {
        // The upgrade request is sent only when the player reports that this index can be
        // upgraded.
        if (!_player.IsUpgrade(index))
            return;
        CellPlayerRakNetInvoker.Upgrade((short)index);
    }

    private void _OnAttackPressingCallback()
    {
        // The same id, 30 here, goes to the area hint, the cache and the attack request; the
        // soldier and tower buttons use 31 and 32.
        SpellHintController.Instance.ShowAreaHint(30);
        WindowScript.ShowAttackTween();
        // The attack id is cached before the readiness check, so a press is recorded even when no
        // request is sent.
        PlayerController.Instance.CacheContain.SetAttack(30);
        if (!IsAttackReady())
        {
            return;
        }
        CellPlayerRakNetInvoker.DoAttack(30);
    }

    private void _OnAttackSoldierPressingCallback()
    {
        SpellHintController.Instance.ShowAreaHint(31);
        PlayerController.Instance.CacheContain.SetAttack(31);
        if (!IsAttackReady())
        {
            return;
        }
        CellPlayerRakNetInvoker.DoAttack(31);
    }

    private void _OnAttackTowerPressingCallback()
    {
        SpellHintController.Instance.ShowAreaHint(32);
        PlayerController.Instance.CacheContain.SetAttack(32);
        if (!IsAttackReady())
        {
            return;
        }
        CellPlayerRakNetInvoker.DoAttack(32);
    }

    /// <summary>
    /// Ready means not dead, not already attacking and PhysicsSpell not cooling; any one failing
    /// blocks the request.
    /// </summary>
    private bool IsAttackReady()
    {
        if (_player.IsDead())
        {
            return false;
        }
        if (_player.IsAttackState())
        {
            return false;
        }
        if (_player.PhysicsSpell.IsCooling())
        {
            return false;
        }
        return true;
    }

    private void _OnAttackReleasedCallback()
    {
        SpellHintController.Instance.HideAreaHint();
    }

    private void _OnSpellPressingCallback(int index)
    {
        _currentSkillIdx = index;
        SpellHintController.Instance.ShowAreaHint(index);
        SpellHintController.Instance.ShowSpellHint(index);
        WindowScript.SetTouchJoystickVisuable(index, true);

        // If the button is held for 1000 without a drag, _UpdateShowSkillTimer shows this spell's
        // tip.
        _timer.SetSpan(1000);
        _timer.Attach(_UpdateShowSkillTimer);
    }

    private void _OnSpellReleasedCallback(int index)
    {
        HideSpellHint(index);
        // A cancelled release still hides the hints and resets state, but it neither caches nor
        // casts.
        if (!WindowScript.IsCancelSkill)
        {
            PlayerController.Instance.CacheContain.Set((short)index);
            _slots.Spell(index);
        }

        ResetSkillState();
    }

    private void _OnSpellReleasedPosCallBack(int index, ViVector3 pos)
    {
        HideSpellHint(index);
        if (!WindowScript.IsCancelSkill)
        {
            // The float position becomes an integer vector, and only its x and z go to the cache;
            // the slots get the original float position.
            ViInt3 p = (ViInt3)pos;
            PlayerController.Instance.CacheContain.Set((short)index, p.x, p.z);
            _slots.Spell(index, pos);
        }
        ResetSkillState();
    }

    private void _OnSpellReleasedAngleCallBack(int index, float angle)
    {
        HideSpellHint(index);
        if (!WindowScript.IsCancelSkill)
        {
            // The cached angle is truncated toward zero, so 45.9 becomes 45, while the slots get
            // the float.
            PlayerController.Instance.CacheContain.Set((short)index, (int)angle);
            _slots.Spell(index, angle);
        }
        ResetSkillState();
    }

    private void HideSpellHint(int index)
    {
        SpellHintController.Instance.HideSpellHint(index);
        SpellHintController.Instance.HideAreaHint();
        WindowScript.SetTouchJoystickVisuable(index, false);
    }

    private void _OnSpellDragStartCallback()
    {
        _timer.Detach();
        ViewControllerManager.ViewGameManager.CloseSkillTip();
    }

    private void _OnBackHomeClickCallback()
    {
        // Back home is cast as slot index 5 through the same slots, without touching the cache or
        // the hints.
        _slots.Spell(5);
    }

    private void _UpdateShowSkillTimer(int deltaTime)
    {
        // Detaching first makes the timer fire only once per press.
        _timer.Detach();
        ViewControllerManager.ViewGameManager.ShowSkillTip(_currentSkillIdx);
    }

    private void ResetSkillState()
    {
        // Clears the cancel flag for the next press and reuses the drag-start path to stop the
        // timer and close any tip.
        WindowScript.IsCancelSkill = false;
        _OnSpellDragStartCallback();
    }

    private void OnChangeSpellHint()
    {
        // Rebuilds the joystick and area hints from scratch; the old set is destroyed before the
        // new one is made.
        SpellHintController.Instance.Destroy();
        SpellHintController.Instance.InitSpellJoystic(WindowScript.SpellHints);
        SpellHintController.Instance.CreateAreaHint();
    }
    #endregion

    #region Public Method

    /// <summary>
    /// Repeats the open-time wiring after a shape shift: player subscriptions, slot events, hints
    /// and icons. Does nothing if the window is not loaded.
    /// </summary>
    public void ShapeShift()
    {
        if (WindowScript == null)
        {
            return;
        }
        RegisterEvent();
        _slots.RegisterEvent();

        OnChangeSpellHint();
        WindowScript.InitSkillIcon(_player);
    }
    private void OnChangeSkillCallback(EventParam ep)
    {
        // Hints are rebuilt even when the parameter is not a spell-change event.
        OnChangeSpellHint();
        SpellChangeEventParam sep = ep as SpellChangeEventParam;
        if (sep == null)
        {
            return;
        }
        int spellID = sep.Idx;

        string icon = string.Empty;

        // The spell id leads to its record, whose Visual value selects the visual record holding
        // the icon; a missing visual record leaves the icon unchanged.
        SpellStruct sSS = ViSealedDB<SpellStruct>.GetData(spellID);
        VisualSkillStruct data = ViSealedDB<VisualSkillStruct>.GetData(sSS.Visual.Value);
        if (data == null)
        {
            return;
        }
        icon = data.Icon;

        // The event's slot index is one higher than the window's icon index, so SlotIdx 1 updates
        // icon 0.
        WindowScript.SetSkillIcon(sep.SlotIdx - 1, icon);
    }

    private void OnUpgradeSkillCallback(EventParam ep)
    {
        // An upgrade refreshes both the upgrade buttons and the displayed skill levels.
        WindowScript.RefurbishUpdateSkillBtn(_player);
        WindowScript.RefurbishSkillLevel(_player);
    }
    #endregion
}
