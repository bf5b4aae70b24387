/*
 * A hero unit that owns a six-slot space item container. While it is in a space and alive, it
 * checks every 1000 timer units whether HP is under 20% and toggles a blood effect. It schedules
 * revival after death and repeats each network command to its follower group after the base
 * handling. Damage taken from a Player unit updates both sides' fight statistics, refreshes the
 * assist and positive-damage timers, and grants the attacker energy.
 */
using System;

public class Hero : GameUnit
{
    private LogicLodTickNode _checkTimeNode = new LogicLodTickNode();
    /// <summary>
    /// Six is passed to the container's constructor. Init(this) binds the container to this hero
    /// before items are bought or sold.
    /// </summary>
    private SpaceItemContainer _spaceItemContainer = new SpaceItemContainer(6);
    private ViTimeNode1 _reviveTimeNode = new ViTimeNode1();

    /// <summary>
    /// The 20/100 ratio means the blood effect turns on below 20% of max HP.
    /// </summary>
    private static ViFactor _bloodRate = new ViFactor(20, 100);

    public Hero()
    {
    }

    public SpaceItemContainer SpaceItemContainer
    {
        get { return _spaceItemContainer; }
    }

    public override void Init(int entityID, ViSpace space, ViInt3 pos, int yaw, EntityStruct info, EntityControllor entityControllor)
    {
        base.Init(entityID, space, pos, yaw, info, entityControllor);

        this._spaceItemContainer.Init(this);
    }

    public override void OnEnterSpace(ViSpace space)
    {
        base.OnEnterSpace(space);

        // The check node is armed here and detached on leaving the space or on death, so
        // OnCheckBlood runs only in between.
        this._checkTimeNode.SetSpan(1000);
        this._checkTimeNode.Attach(OnCheckBlood);

        this.EntityControllor.SetName(this.Info.Name + base.ID);
    }

    public override void OnLeaveSpace(ViSpace space)
    {
        base.OnLeaveSpace(space);

        this._checkTimeNode.Detach();
    }

    /// <summary>
    /// Holds position when movement ends instead of deferring to the base class.
    /// </summary>
    public override void OnMoveEnd()
    {
        this.Hold();
    }

    public override void OnDeath()
    {
        base.OnDeath();

        this.CloseLogic();
        this._checkTimeNode.Detach();

        this.EntityControllor.SetDeadEffect(true);
        this.EntityControllor.SetBloodEffect(false);

        // Revival waits at least 3100 timer units even if Property.ReviveTime is smaller. Example:
        // ReviveTime 2000 gives 3100, and ReviveTime 5000 gives 5000.
        int time = ViMathDefine.Max(3100, Property.ReviveTime);
        LogicTimer.Instance.SetTime(_reviveTimeNode, time, OnRevive);
    }

    private void OnRevive(ViTimeNodeInterface node)
    {
        this.EntityControllor.OnRevive();

        this.EntityControllor.SetDeadEffect(false);
    }

    public override void OnMove_NetWork(int dir)
    {
        base.OnMove_NetWork(dir);
        FollowGroup.Move(dir);
    }

    public override void OnMovePos_NetWork(System.Collections.Generic.List<ViInt3> route)
    {
        base.OnMovePos_NetWork(route);
        FollowGroup.Move(route);
    }

    public override void OnStop_NetWork()
    {
        base.OnStop_NetWork();
        FollowGroup.Stop();
    }

    public override void OnAttack_NetWork(short index)
    {
        base.OnAttack_NetWork(index);
        FollowGroup.Attack(index);
    }

    public override void OnSpell_NetWork(short index)
    {
        base.OnSpell_NetWork(index);
        FollowGroup.OnSpell(index);
    }

    public override void OnSpell_NetWork(short index, int dir)
    {
        base.OnSpell_NetWork(index, dir);
        FollowGroup.OnSpell(index, dir);
    }

    public override void OnSpell_NetWork(short index, int x, int z)
    {
        base.OnSpell_NetWork(index, x, z);
        FollowGroup.OnSpell(index, x, z);
    }

    /// <summary>
    /// The follower is cast to Sumonee, and its owner is set to this hero before it joins the
    /// group. DelFollower clears the owner before removing it.
    /// </summary>
    public override void AddFollower(GameUnit follower, FollowerType type)
    {
        Sumonee sumonee = follower as Sumonee;
        sumonee.SetOwnEntity(this);
        FollowGroup.AddFollower(follower, type);
    }

    public override void DelFollower(GameUnit follower)
    {
        Sumonee sumonee = follower as Sumonee;
        sumonee.SetOwnEntity(null);
        FollowGroup.DelFollower(follower);
    }

    /// <summary>
    /// Example: HP 150 of MaxHP 1000 is 0.15, below 0.2, so the blood effect turns on. HP 200 gives
    /// exactly 0.2 and turns it off.
    /// </summary>
    void OnCheckBlood(int deltaTime)
    {
        ViFactor rate = new ViFactor(this.Property.HP, this.Property.MaxHP);
        if (rate < _bloodRate)
        {
            this.EntityControllor.SetBloodEffect(true);
        }
        else
        {
            this.EntityControllor.SetBloodEffect(false);
        }
    }

    /// <summary>
    /// The energy goes straight to the attacker with no scaling.
    /// </summary>
    public override void AddAttackerEnergy(GameUnit attacker, int energy)
    {
        attacker.Property._energy.ModifyValue(energy);
    }

    //我被攻击者伤害 HP 真实伤害
    public override void HeroDmgStatics(int attackerID, int realDmg)
    {
        // Only attackers of type Player count. Damage from other units updates no statistics and
        // grants no energy.
        GameUnit attacker = EntityManage.Instance.GetEntity(attackerID);
        if (attacker == null) return;
        if (attacker.Type == EntityType.Player)
        {
            attacker.FightStatics.AddDmgTotal(realDmg);
            this.FightStatics.AddDmgedTotal(realDmg);
            AssistantStatics(attacker);
            PositiveDmgStatics(attacker);

            // Energy scales with the share of this hero's max HP that was lost. Example: realDmg
            // 200 of MaxHP 1000 with Dmg2Energy 50 gives 10.
            ViFactor ratio = new ViFactor(realDmg, this.Property.MaxHP);
            int energy = (ratio * attacker.Info.Dmg2Energy).integer;
            attacker.Property._energy.ModifyValue(energy);
        }
    }

    /// <summary>
    /// Keeps at most one assist node per attacker in this hero's list. If a node for the attacker
    /// exists, its timer is restarted; otherwise a new node is added.
    /// </summary>
    public void AssistantStatics(GameUnit attacker)
    {
        bool isFound = false;
        AssistantList.BeginIterator();
        while (!AssistantList.IsEnd())
        {
            AssistantNode node = AssistantList.CurrentNode.Data;
            AssistantList.Next();
            if (node.Entity == attacker)
            {
                isFound = true;
                node.StartTimer(AssistantTick);
                break;
            }
        }
        if (!isFound)
        {
            AssistantNode node = new AssistantNode(this, attacker, AssistantTick, AssistantNode.AssistantNodeType.Assistant);
            AssistantList.PushBack(node.Node);
        }
    }

    //有利伤害
    public void PositiveDmgStatics(GameUnit attacker)
    {
        // Mirrors AssistantStatics, but uses the attacker's PositiveDmgList, with this hero as the
        // node's entity and the attacker's tick.
        bool isFound = false;

        attacker.PositiveDmgList.BeginIterator();
        while (!attacker.PositiveDmgList.IsEnd())
        {
            AssistantNode node = attacker.PositiveDmgList.CurrentNode.Data;
            attacker.PositiveDmgList.Next();
            if (node.Entity == this)
            {
                isFound = true;
                node.StartTimer(attacker.PositiveDmgTick);
                break;
            }
        }
        if (!isFound)
        {
            AssistantNode node = new AssistantNode(attacker, this, attacker.PositiveDmgTick, AssistantNode.AssistantNodeType.PositiveDmg);
            attacker.PositiveDmgList.PushBack(node.Node);
        }
    }

    /// <summary>
    /// Both methods return the container's result, so false means the container refused the add or
    /// the delete.
    /// </summary>
    public bool BugItem(int itemID)
    {
        return this._spaceItemContainer.AddItem(itemID);
    }

    public bool SaleItem(short idx)
    {
        return this._spaceItemContainer.DeleteItem(idx); 
    }

    public int GetQuickBuyItemID()
    {
        return this._spaceItemContainer.GetQuickBuyItemID();
    }
}
