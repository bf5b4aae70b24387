/*
 * Wires one unit's AI together. Init binds the agent and the event agent to the unit, builds and
 * activates its behaviour tree and registers event handlers; Start enables events and arms a
 * timer, Stop disables events, cancels the timer and holds the unit. Each timer tick runs
 * BeforeAction, evaluates and ticks the tree root, runs AfterAction and then re-arms the timer, so
 * updating continues only because OnUpdate reschedules itself. Move-end events, and view events
 * that bring in a new hero, run an extra update at once without waiting for the timer.
 */
using UnityEngine;

/// <summary>
/// 角色AI代理
/// </summary>
public class AIControl : ViDeletableInterface
{
    /// <summary>
    /// Placeholder root; Init replaces it with the tree built for the unit.
    /// </summary>
    AIBTSelectNode _root = new AIBTSelectNode();
    ViTimeNode1 _timeNode = new ViTimeNode1();
    GameUnitAgent _gameUnitAgent = new GameUnitAgent();
    AiEventAgent _eventAgent = new AiEventAgent();

    public GameUnitAgent EntityAgent
    {
        get { return _gameUnitAgent; }
    }

    public int ID
    {
        get
        {
            return EntityAgent.Date.entity.ID;
        }
    }

    public AIControl()
    {
    }

    public void Init(GameUnit entity)
    {
        // The agent is initialised first because the event agent, the tree activation and the
        // listeners all take it.
        _gameUnitAgent.Init(entity, this);
        _eventAgent.Init(_gameUnitAgent);
        _root = AI_Hero_AI.BuildAIBTree(entity);
        _root.Activate(_gameUnitAgent);
        AddListening();
    }

    public void Start()
    {
        _eventAgent.Active(true);
        _gameUnitAgent.AttachTime();
        AttachUpdate();
    }

    public void Stop()
    {
        _eventAgent.Active(false);
        _timeNode.Detach();
        EntityAgent.Self.Hold();
    }
    public void SetPath(int index) {
        _gameUnitAgent.SetPath(index);
    }

    public void End()
    {
    }

    /// <summary>
    /// The node argument is not read, which is why event handlers can call this with null.
    /// </summary>
    public void OnUpdate(ViTimeNodeInterface node)
    {
        _gameUnitAgent.BeforeAction();
        DoAction();
        _gameUnitAgent.AfterAction();
        // Re-arming here is what keeps the AI ticking; a path that skips this call stops further
        // timed updates.
        AttachUpdate();
    }

    public void DoAction()
    {
        // Tick runs only when the root's Evaluate passes, so an unsatisfied tree does nothing this
        // update.
        if (_root.Evaluate())
        {
            _root.Tick();
        }
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    public void AddListening()
    {
        // The unit's own fight listening is cancelled before the AI handlers are added; OnRevive
        // repeats this after each revival.
        _gameUnitAgent.Self.CancelFightListen();
        _eventAgent.AddInt32PropertyEvent(_gameUnitAgent.Self.Property._level, _gameUnitAgent.NotifierLevel);
        _eventAgent.AddSelfUnitEvent((int)UnitEventCode.UNIT_EVENT_DMGED, _gameUnitAgent.OnDmged);
        _eventAgent.AddSelfUnitEvent((int)UnitEventCode.UNIT_EVENT_ATTACK_START, _gameUnitAgent.OnAttackStart);
        _eventAgent.AddSelfUnitEvent((int)UnitEventCode.UNIT_EVENT_ATTACK_END, _gameUnitAgent.OnAttackEnd);
        _eventAgent.AddSelfUnitEvent((int)UnitEventCode.UNIT_EVENT_ATTACK_CRITIACL, _gameUnitAgent.OnAttackCritiacl);
        _eventAgent.AddSelfUnitEvent((int)UnitEventCode.UNIT_EVENT_MOVE_END, OnMoveEndEventCallback);
        _eventAgent.AddSelfUnitEvent((int)UnitEventCode.UNIT_EVENT_ALIVE, OnRevive);
        _eventAgent.AddViewDetectorUnitEvent((int)ViewEventCode.VIEW_EVENT_VIEW_ADD, EmergeEnemy);
        _eventAgent.AddViewDetectorUnitEvent((int)ViewEventCode.VIEW_EVENT_VIEW_DEL, VanishEnemy);
    }

    /// <summary>
    /// 移动完成后的回调
    /// </summary>
    public void OnMoveEndEventCallback(EventParam param)
    {
        _gameUnitAgent.OnMoveEndEventCallback();
        OnUpdate(null);
    }

    /// <summary>
    /// 出现新英雄
    /// </summary>
    public void EmergeEnemy(EventParam param)
    {
        // Updates immediately only when the agent reports that a new hero has entered view; other
        // additions wait for the timer.
        if (_gameUnitAgent.IsNewHeroEnterView())
        {
            OnUpdate(null);
        }
    }

    public void OnRevive(EventParam param)
    {
        _gameUnitAgent.Self.CancelFightListen();
    }

    public void RestRegisterEvent()
    {
        _eventAgent.RestRegister();
    }

    public void VanishEnemy(EventParam param)
    {

    }

    public void AttachUpdate()
    {
        // Schedules OnUpdate on the shared logic timer with 300 as the delay argument, reusing the
        // same time node.
        LogicTimer.Instance.SetTime(_timeNode, 300, OnUpdate);
    }

    public void Destroy()
    {
        _root.Clear();
        _timeNode.Detach();
        _gameUnitAgent.Destroy();
        _eventAgent.Destory();
    }
}
