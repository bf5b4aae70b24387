/*
 * Tracks a timed mark that a caster puts on a target unit. The constructor sets its fields, arms
 * _timeNode on the shared LogicTimer, and at once notifies the caster's event handler that the
 * mark was added. When the timer fires, OnTimeEnd unlinks the exposed ref node and the timer node,
 * then sends the matching removal notice.
 */
using System;

/// <summary>
/// 记录某实体的状态列表
/// </summary>
public class AssistantNode
{
    public enum AssistantNodeType
    {
        /// <summary>
        /// 只是标记辅助攻击
        /// </summary>
        Assistant,
        /// <summary>
        /// 正面伤害攻击
        /// </summary>
        PositiveDmg,
        /// <summary>
        /// Default kind; SendMessage treats it like PositiveDmg.
        /// </summary>
        None,
    }

    private GameUnit _entity;
    private GameUnit _caster;
    private ViRefNode2<AssistantNode> _node;

    private ViTimeNode1 _timeNode = new ViTimeNode1();
    private AssistantNodeType _type = AssistantNodeType.None;

    public AssistantNode(GameUnit caster, GameUnit entity, int tickTime, AssistantNodeType type)
    {
        _caster = caster;
        _entity = entity;
        _node = new ViRefNode2<AssistantNode>(this);
        _type = type;

        // The timer and notice both read the fields set above, so those assignments must come
        // first.
        StartTimer(tickTime);

        SendMessage(true);
    }

    public GameUnit Entity
    {
        get { return _entity; }
    }

    public ViRefNode2<AssistantNode> Node
    {
        get { return _node; }
    }

    public ViTimeNode1 TimeNode
    {
        get { return _timeNode; }
    }

    public void StartTimer(int tickTime)
    {
        LogicTimer.Instance.SetTime(_timeNode, tickTime, OnTimeEnd);
    }

    private void OnTimeEnd(ViTimeNodeInterface node)
    {
        _node.Detach();
        _timeNode.Detach();

        SendMessage(false);
    }

    private void SendMessage(bool bAdd)
    {
        // Only Assistant raises event 49; PositiveDmg and None both raise event 50, with the same
        // entity ID and add/remove flag.
        if (_type == AssistantNodeType.Assistant)
        {
            _caster.EventHandler.Notify(49, new SpellMarkEventParam2(_entity.ID, bAdd));
        }
        else
        {
            _caster.EventHandler.Notify(50, new SpellMarkEventParam2(_entity.ID, bAdd));
        }
    }
}
