/*
 * Spawns tutorial units around the player for a skill exercise and finishes the step once they are
 * all dead. AddUnit creates each unit at an offset from the player, sets its health, optionally
 * blocks moving or attacking, and registers a death callback. The callback counts deaths and, at
 * the last one, schedules CompleteHandler two seconds later. CompleteHandler kills whatever is
 * still active before the base completion runs. InvokeSpell sends a cast for a player skill slot,
 * aimed at the current ground pick.
 */
using System.Collections.Generic;

public class AmateurFuncSkillKillMission : AmateurBaseScript
{
    public List<ViInt3> relativePos = new List<ViInt3>();
    private EventNode[] _eventNode;

    protected int deadCount;

    public int HP = 10;

    private int _entityID;

    /// <summary>
    /// These flags record how the current units were spawned, so EnableMove and EnableAttack only
    /// lift a state that AddUnit actually added.
    /// </summary>
    private bool disableMove = false;
    private bool disableAtttack = false;

    public List<EntityControllor> entityControllors = new List<EntityControllor>();

    public void EnableMoveAtk()
    {
        EnableMove();
        EnableAttack();
    }
    public void EnableMove()
    {
        if(disableMove==false) return;
        foreach (EntityControllor item in entityControllors)
        {
            // Units that are no longer active are skipped.
            if (item.LogicEntity.Active)
            {
                item.LogicEntity.DelState(ActionState.DIS_MOVE);
            }
        }
    }

    public void EnableAttack()
    {
        if(disableAtttack==false) return;
        foreach (EntityControllor item in entityControllors)
        {
            if(item.LogicEntity.Active)
            {
                item.LogicEntity.DelState(ActionState.DIS_PHYSICS_ATTACK);
            }
        }
    }

    /// <summary>
    /// 添加单位
    /// </summary>
    /// <param name="entityID">Entity I.</param>
    /// <param name="unitType">单位类型.</param>
    /// <param name="disMove">禁止移动 true禁用 false启用.</param>
    /// <param name="disAtk">禁止攻击 true禁用 false启用.</param>
    /// <param name="unitPos">怪物的相对位置.</param>
    public void AddUnit(int entityID, UnitNature unitType, bool disMove, bool disAtk, params ViInt3[] unitPos)
    {
        // entityControllors is cleared here, so the death count target covers only the units
        // spawned by this call.
        relativePos.Clear();
        entityControllors.Clear();
        _entityID = entityID;

        disableMove = disMove;
        disableAtttack = disAtk;
        relativePos.AddRange(unitPos);
        deadCount = 0;

        ViInt3 playerPos = PlayerController.Instance.EntityControllor.LogicEntity.Position;
        // One event node per unit, indexed the same way as unitPos.
        _eventNode = new EventNode[unitPos.Length];
        for (int i = 0; i < unitPos.Length; ++i)
        {

            // Offsets are added to the player's logic position at spawn time and are not tracked
            // afterwards.
            EntityControllor entity = EntityManage.Instance.CreateEntity((int)unitType, playerPos + unitPos[i], 0, _entityID, 0, true, null);
            // Both max and current health are set to HP, which is 10 unless changed.
            entity.LogicEntity.SetProperty(EntityPropertyDef.MaxHP0, HP);
            entity.LogicEntity.SetProperty(EntityPropertyDef.HP, HP);
            if (disableAtttack)
            {
                entity.LogicEntity.AddState(ActionState.DIS_PHYSICS_ATTACK);
            }
            if (disableMove)
            {
                entity.LogicEntity.AddState(ActionState.DIS_MOVE);
            }
            entityControllors.Add(entity);
            _eventNode[i] = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDeadEventCallback));
            entity.LogicEntity.EventHandler.Register((int)GameEventType.GAME_EVENT_ENTITY_DEATH, _eventNode[i]);
        }
    }

    void OnDeadEventCallback(EventParam param)
    {
        ++deadCount;
        // Because this is an equality test, only the death that reaches the exact unit count
        // schedules completion; for example, with 3 units it is the third death.
        if (deadCount == entityControllors.Count)
        {
            // Invoke finds the method by its name, so renaming CompleteHandler would silently stop
            // completion.
            Invoke("CompleteHandler", 2);
        }
    }

    public void DestroyEntity()
    {
        foreach (EntityControllor entity in entityControllors)
        {
            if (entity.LogicEntity.Active)
            {
                // Handlers are cleared before the lethal hit, so these forced deaths do not reach
                // OnDeadEventCallback again.
                entity.LogicEntity.EventHandler.Clear();
                DamageStruct dmg = new DamageStruct(PlayerController.Instance.EntityControllor.EntityID, 1, 1000000000,
                    DmgType.Physics, 1, 0 ,2);
                entity.LogicEntity.DoPhysicsDamage(dmg, PlayerController.Instance.EntityControllor.LogicEntity.PhysicsDmgList);

            }
        }
    }

    public override void CompleteHandler()
    {
        DestroyEntity();
        base.CompleteHandler();
    }

    public void InvokeSpell(short index)
    {
        GameUnit de = PlayerController.Instance.Player;
        if (de == null)
        {
            return;
        }

        // Index 0 also sends a plain attack, then continues into the slot cast below.
        if (index == 0)
        {
            CellPlayerRakNetInvoker.DoAttack(30);
        }

        ApplyTarget target;
        target = new ApplyTarget();
        GroundPickAssisstant.GetApplyTarget(ref target);

        SkillSlot slot = de.GetSlot(index);
        int shape = (int)slot.GetArea().Type;
        ViVector3 pos = de.Position;
        if (shape == 1)//点技能，有个自身BUFF，传空
        {
            // Unless the slot targets the caster, the ground target's x and y are sent with the
            // cast.
            if (!slot.IsSelf())
            {
                CellPlayerRakNetInvoker.DoSpell(index, target.Position.x, target.Position.y);
            }
            else
            {
                CellPlayerRakNetInvoker.DoSpell(index);
            }
        }
        else if (shape == 2 || shape == 3)
        {
            // Shapes 2 and 3 send only a heading from the player toward the target on the x-z
            // plane, scaled by 1000 and truncated; for example, 1.2345 becomes 1234.
            ViVector3 dir = (ViVector3)target.Position - pos;
            float angle = ViMath2D.GetAngle(dir.x, dir.z);
            CellPlayerRakNetInvoker.DoSpell(index, (int)(angle * 1000));
        }
        else
        {
            // Any other shape sends only the slot index.
            CellPlayerRakNetInvoker.DoSpell(index);
        }
    }		
}
