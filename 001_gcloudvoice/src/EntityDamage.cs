/*
 * Models one hit and the modifiers stacked on it. DamageStruct holds a value with a type and
 * permille skill and crit factors, and turns it into final damage. DamageNode wraps one such
 * modifier with an intrusive list link and a callback. DamageList files nodes by sign into an
 * increase list and a decrease list, and ModifyDamageList adds the main hit. A caller first gets
 * totals from ModifyDamageList.GetDmg, then can report back through OnDmgIncrease and
 * OnDmgDecrease, which tell each node's callback how much of it took effect.
 */
using System;

/// <summary>
/// Percent and CritPercent are permille: 1000 means 100%. When the struct sits in a DamageList, a
/// negative Value marks a reduction.
/// </summary>
public struct DamageStruct
{
    public int EntityID;                      //攻击者ID
    public int SpellID;
    public int Value;                      //伤害值
    public int RealValue;
    public DmgType Type;            //伤害类型
    public int Percent;        // 技能百分比
    public int CritProbability;  //暴击概率
    public int CritPercent;  // 暴击伤害
    public int CritValue;           //暴击伤害

    public DamageStruct(int entityID, int spellID, int value, DmgType type)
    {
        this.EntityID = entityID;
        this.SpellID = spellID;
        this.Value = value;
        this.RealValue = 0;
        this.CritValue = 0;
        this.Type = type;
        this.Percent = 1000;
        this.CritProbability = 0;
        this.CritPercent = 1000;
    }

    /// <summary>
    /// ModifyDamageList.AddDmg passes 1000, 0, 1000 here, the same crit and percent values the
    /// shorter constructor sets.
    /// </summary>
    public DamageStruct(int entityID, int spellID, int value, DmgType type, int percent, int critProbability, int critPercent)
    {
        this.EntityID = entityID;
        this.SpellID = spellID;
        this.Value = value;
        this.RealValue = 0;
        this.CritValue = 0;
        this.Type = type;
        this.Percent = percent;
        this.CritProbability = critProbability;
        this.CritPercent = critPercent;
    }

    /// <summary>
    /// DmgType.None is the common type. GetDmgDecrease and OnDmgDecrease handle every type that is
    /// neither physical nor magical the same way as None.
    /// </summary>
    public bool IsCommonType
    {
        get { return this.Type == DmgType.None; }
    }

    public bool IsPhysicsDmgType
    {
        get { return this.Type == DmgType.Physics || this.Type == DmgType.PhysicsHoliness; }
    }

    public bool IsMagicDmgType
    {
        get { return this.Type == DmgType.Magic || this.Type == DmgType.MagicHoliness; }
    }

    /// <summary>
    /// Percent and CritPercent go back to 1000, so a cleared struct scales by one. Type becomes
    /// Magic, not None.
    /// </summary>
    public void Clear()
    {
        this.EntityID = 0;
        this.SpellID = 0;
        this.Value = 0;
        this.RealValue = 0;
        this.CritValue = 0;
        this.Type = DmgType.Magic;
        this.Percent = 1000;
        this.CritProbability = 0;
        this.CritPercent = 1000;
    }

    /// <summary>
    /// Base damage after defense comes from GameUnit.GetDmg. It is then scaled by Percent/1000 and,
    /// if the crit roll succeeds, by CritPercent/1000. Example: base 400 with Percent 1500 gives
    /// 600, and a crit with CritPercent 2000 gives 1200, which is also stored in CritValue. Because
    /// this writes CritValue, calling it on a copy of the struct loses that field.
    /// </summary>
    public int GetDmg(ViFactor physicsDefDmgPerc, ViFactor magicDefDmgPerc, ViFactor physicsDmgedPerc, ViFactor magicDmgedPerc)
    {
        int dmg = GameUnit.GetDmg(this.Value, this.Type, physicsDefDmgPerc, magicDefDmgPerc, physicsDmgedPerc, magicDmgedPerc);
        // 技能百分比
        dmg = ViIntMath.Divide(dmg * this.Percent, 1000);
        // 暴击率
        if (LogicRandom.Probability(this.CritProbability))
        {
            dmg = ViIntMath.Divide(dmg * this.CritPercent, 1000);
            // CritValue holds the total after the crit, not only the extra. It is not reset when
            // the roll fails, so an earlier crit stays recorded.
            this.CritValue = dmg;
        }
        return dmg;
    }
}

/// <summary>
/// Node is the link a DamageList pushes, so a DamageNode is in a list only through this field.
/// </summary>
public class DamageNode
{
    public DamageStruct Damage;
    public ViRefNode2<DamageNode> Node;
    public Callback3<bool, int, DamageNode>.Delegate Callback;

    /// <summary>
    /// The crit fields, EntityID and SpellID stay zero. With Value 0, Push_Back and Push_Front drop
    /// this node until Value is set.
    /// </summary>
    public DamageNode()
    {
        this.Damage.Value = 0;
        this.Damage.Type = DmgType.Magic;
        this.Damage.Percent = 1000;   // 1.0
        this.Node = new ViRefNode2<DamageNode>(this);
    }

    /// <summary>
    /// Damage is copied by value, so later changes to info do not reach this node.
    /// </summary>
    public DamageNode(DamageStruct info, Callback3<bool, int, DamageNode>.Delegate callback)
    {
        this.Damage = info;
        this.Callback = callback;
        this.Node = new ViRefNode2<DamageNode>(this);
    }

    public DamageNode(int value, DmgType type, int percent, Callback3<bool, int, DamageNode>.Delegate callback)
    {
        this.Callback = callback;
        this.Damage.Value = value;
        this.Damage.Type = type;
        this.Damage.Percent = percent;   // 1.0
        this.Node = new ViRefNode2<DamageNode>(this);
    }

    public void Detach()
    {
        this.Node.Detach();
    }

    /// <summary>
    /// Returns the raw signed value with no defense applied, which is what the reduction paths use.
    /// </summary>
    public int GetDmg()
    {
        return this.Damage.Value;
    }

    /// <summary>
    /// RealValue is filled only by DamageList.GetDmgIncrease. Before that it is zero after either
    /// DamageStruct constructor.
    /// </summary>
    public int GetRealDmg()
    {
        return this.Damage.RealValue;
    }

    /// <summary>
    /// The call goes through the Damage field itself, so any CritValue written by the crit roll
    /// stays on this node.
    /// </summary>
    public int GetDmg(ViFactor physicsDefDmgPerc, ViFactor magicDefDmgPerc, ViFactor physicsDmgedPerc, ViFactor magicDmgedPerc)
    {
        int dmg = Damage.GetDmg(physicsDefDmgPerc, magicDefDmgPerc, physicsDmgedPerc, magicDmgedPerc);
        return dmg;
    }

    /// <summary>
    /// isAdd tells the callback whether the report comes from the increase path or the decrease
    /// path. deltaValue is the amount reported for this node.
    /// </summary>
    public void OnDmgCallback(bool isAdd, int deltaValue)
    {
        if (this.Callback != null)
        {
            Callback(isAdd, deltaValue, this);
        }
    }
}

/// <summary>
/// Splits modifiers by sign. Positive values go to AddList and are scaled by defense like normal
/// damage. Negative values go to DecList and are taken as flat amounts. Zero-valued nodes are never
/// stored.
/// </summary>
public class DamageList
{
    protected ViRefList2<DamageNode> AddList = new ViRefList2<DamageNode>();
    protected ViRefList2<DamageNode> DecList = new ViRefList2<DamageNode>();

    public DamageList()
    {

    }

    public virtual void Clear()
    {
        this.AddList.ClearAndClearContent();
        this.DecList.ClearAndClearContent();
    }

    /// <summary>
    /// The sign is read once at insertion, so changing Value afterwards does not move the node to
    /// the other list.
    /// </summary>
    public void Push_Back(DamageNode node)
    {
        if (node.Damage.Value == 0)
        {
            return;
        }
        if (node.Damage.Value > 0)
        {
            AddList.PushBack(node.Node);
        }
        else
        {
            DecList.PushBack(node.Node);
        }
    }

    /// <summary>
    /// Front insertion matters for reductions, because OnDmgDecrease spends the remaining damage on
    /// DecList nodes in list order.
    /// </summary>
    public void Push_Front(DamageNode node)
    {
        if (node.Damage.Value == 0)
        {
            return;
        }
        if (node.Damage.Value > 0)
        {
            AddList.PushFront(node.Node);
        }
        else
        {
            DecList.PushFront(node.Node);
        }
    }

    /// <summary>
    /// Builds new nodes from copies of the other list's structs and shares their callbacks, so the
    /// source nodes stay in their own lists. Every copy goes to the back, after whatever this list
    /// already held.
    /// </summary>
    public void Copy(DamageList list)
    {
        list.AddList.BeginIterator();
        while (!list.AddList.IsEnd())
        {
            DamageNode info = list.AddList.CurrentNode.Data;
            list.AddList.Next();
            DamageNode node = new DamageNode(info.Damage, info.Callback);
            this.Push_Back(node);
        }
        list.DecList.BeginIterator();
        while (!list.DecList.IsEnd())
        {
            DamageNode info = list.DecList.CurrentNode.Data;
            list.DecList.Next();
            DamageNode node = new DamageNode(info.Damage, info.Callback);
            this.Push_Back(node);
        }
    }

    /// <summary>
    /// Each bonus node is run through DamageStruct.GetDmg with the same defense factors, and the
    /// result is saved as RealValue before it is summed. Nodes of type None are computed and saved
    /// but counted in neither total.
    /// </summary>
    public void GetDmgIncrease(ViFactor physicsDefDmgPerc, ViFactor magicDefDmgPerc, ViFactor physicsDmgedPerc, ViFactor magicDmgedPerc, out int physicsDmg, out int magicDmg)
    {
        int resultPhysicsDmg = 0;
        int resultMagicDmg = 0;
        this.AddList.BeginIterator();
        while (!this.AddList.IsEnd())
        {
            DamageNode node = this.AddList.CurrentNode.Data;
            this.AddList.Next();
            int dmg = node.GetDmg(physicsDefDmgPerc, magicDefDmgPerc, physicsDmgedPerc, magicDmgedPerc);
            node.Damage.RealValue = dmg;

            if (node.Damage.IsPhysicsDmgType)
            {
                resultPhysicsDmg += dmg;
            }
            else if (node.Damage.IsMagicDmgType)
            {
                resultMagicDmg += dmg;
            }
        }
        physicsDmg = resultPhysicsDmg;
        magicDmg = resultMagicDmg;
    }

    /// <summary>
    /// Sums the raw negative values with no defense, so each output is zero or negative. Anything
    /// neither physical nor magical goes into the common sum.
    /// </summary>
    public void GetDmgDecrease(out int commonDecDmg, out int physicsDecDmg, out int magicDecDmg)
    {
        int resultPhysicsDmg = 0;
        int resultMagicDmg = 0;
        int resultCommonDmg = 0;
        this.DecList.BeginIterator();
        while (!this.DecList.IsEnd())
        {
            DamageNode node = this.DecList.CurrentNode.Data;
            this.DecList.Next();
            int dmg = node.GetDmg();

            if (node.Damage.IsPhysicsDmgType)
            {
                resultPhysicsDmg += dmg;
            }
            else if (node.Damage.IsMagicDmgType)
            {
                resultMagicDmg += dmg;
            }
            else
            {
                resultCommonDmg += dmg;
            }
        }
        commonDecDmg = resultCommonDmg;
        physicsDecDmg = resultPhysicsDmg;
        magicDecDmg = resultMagicDmg;
    }

    /// <summary>
    /// Reports each bonus node's raw Value, not its RealValue after defense.
    /// </summary>
    public void OnDmgIncrease()
    {
        this.AddList.BeginIterator();
        while (!this.AddList.IsEnd())
        {
            DamageNode node = this.AddList.CurrentNode.Data;
            this.AddList.Next();
            node.OnDmgCallback(true, node.Damage.Value);
        }
    }

    /// <summary>
    /// Spends reductions in DecList order against two pools, physicsDmg and magicDmg. A typed node
    /// draws only on its own pool and is skipped without a callback once that pool is at or below
    /// zero. If the pool stays non-negative, the whole reduction is reported as a positive amount;
    /// otherwise the pool's negative remainder is reported. Example: pool 100 and node -30 leave
    /// 70, and 30 is reported.
    /// </summary>
    public void OnDmgDecrease(int physicsDmg, int magicDmg) // physicsDmg, magicDmg分别为攻防后剩下的伤害
    {
        int resideDmg1 = physicsDmg;
        int resideDmg2 = magicDmg;
        DecList.BeginIterator();
        while (!DecList.IsEnd())
        {
            DamageNode node = DecList.CurrentNode.Data;
            DecList.Next();
            int dmg = node.GetDmg();
            if (node.Damage.IsPhysicsDmgType)
            {
                if (resideDmg1 <= 0) continue;
                resideDmg1 += dmg;
                if (resideDmg1 >= 0)
                {
                    node.OnDmgCallback(false, -1 * dmg);
                }
                else
                {
                    node.OnDmgCallback(false, resideDmg1);
                }
            }
            else if (node.Damage.IsMagicDmgType)
            {
                if (resideDmg2 <= 0) continue;
                resideDmg2 += dmg;
                if (resideDmg2 >= 0)
                {
                    node.OnDmgCallback(false, -1 * dmg);
                }
                else
                {
                    node.OnDmgCallback(false, resideDmg2);
                }
            }
            else
            {
                // Untyped reductions draw on the physical pool first, with no skip check. Example:
                // physics 20, magic 50 and node -40 leave physics at -20. Magic then becomes 30,
                // physics becomes 0, and 40 is reported.
                resideDmg1 += dmg;
                if (resideDmg1 >= 0)
                {
                    node.OnDmgCallback(false, -1 * dmg);
                }
                else
                {
                    resideDmg2 += resideDmg1;
                    resideDmg1 = 0;
                    if (resideDmg2 >= 0)
                    {
                        // Once the physical pool is exhausted, its overflow is moved to the
                        // magical pool, and the whole reduction is reported as absorbed.
                        node.OnDmgCallback(false, -1 * dmg);
                    }
                    else
                    {
                        node.OnDmgCallback(false, resideDmg2);
                    }
                }
            }
        }
    }
}

/// <summary>
/// Adds one main hit to the modifier lists. AddDmg replaces the held hit rather than adding to it.
/// </summary>
public class ModifyDamageList : DamageList
{
    /// <summary>
    /// This is a struct field, so DmgInfo hands out a copy, and writes through that copy do not
    /// reach this list.
    /// </summary>
    private DamageStruct Damage = new DamageStruct();

    public ModifyDamageList()
    {

    }

    /// <summary>
    /// Also resets the main hit. ClearDamage resets only the main hit and keeps the modifier lists.
    /// </summary>
    public override void Clear()
    {
        base.Clear();
        this.Damage.Clear();
    }

    public void ClearDamage()
    {
        this.Damage.Clear();
    }

    public int EntityID
    {
        get
        {
            return Damage.EntityID;
        }
    }

    public int CritValue
    {
        get
        {
            return Damage.CritValue;
        }
    }

    public DamageStruct DmgInfo
    {
        get { return this.Damage; }
    }

    public void AddDmg(DamageStruct dmg)
    {
        this.Damage = dmg;
    }

    public void AddDmg(int entityID, int spellID, int dmg, DmgType type)
    {
        this.Damage = new DamageStruct(entityID, spellID, dmg, type, 1000, 0, 1000);
    }

    public void AddDmg(int entityID, int spellID, int dmg, DmgType type, int percent, int critProbability, int critPercent)
    {
        this.Damage = new DamageStruct(entityID, spellID, dmg, type, percent, critProbability, critPercent);
    }

    /// <summary>
    /// The main hit and the bonus nodes go through defense and are summed per type into
    /// physicsTotalDmg and magicTotalDmg; a main hit of type None adds to neither. Reductions come
    /// back separately as raw negative sums, and the caller applies them. Example: a physical main
    /// hit of 600 after defense plus a physical bonus of 100 after defense gives physicsTotalDmg
    /// 700.
    /// </summary>
    public void GetDmg(ViFactor physicsDefDmgPerc, ViFactor magicDefDmgPerc, ViFactor physicsDmgedPerc, ViFactor magicDmgedPerc, out int physicsTotalDmg, out int magicTotalDmg, out int commonDecDmg, out int physicsDecDmg, out int magicDecDmg)
    {
        int dis_physicsTotalDmg = 0;
        int dis_magicTotalDmg = 0;
        // 攻击减伤
        int dmg = this.Damage.GetDmg(physicsDefDmgPerc, magicDefDmgPerc, physicsDmgedPerc, magicDmgedPerc);
        // Stored so that RealValue on the held hit matches the last computation.
        this.Damage.RealValue = dmg;
        if (this.Damage.IsPhysicsDmgType)
        {
            dis_physicsTotalDmg += dmg;
        }
        else if (this.Damage.IsMagicDmgType)
        {
            dis_magicTotalDmg += dmg;
        }

        int increasePhysicsDmg = 0;
        int increaseMagicDmg = 0;
        GetDmgIncrease(physicsDefDmgPerc, magicDefDmgPerc, physicsDmgedPerc, magicDmgedPerc, out increasePhysicsDmg, out increaseMagicDmg);

        GetDmgDecrease(out commonDecDmg, out physicsDecDmg, out magicDecDmg);
        physicsTotalDmg = dis_physicsTotalDmg + increasePhysicsDmg;
        magicTotalDmg = dis_magicTotalDmg + increaseMagicDmg;
    }
}
