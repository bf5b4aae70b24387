/*
 * Runs a guided kill step in which a helper entity and then a hero unit circle around the player.
 * Initialize spawns the helper beside the player with fixed HP and physical attack blocked. Each
 * frame, Update moves the helper to a point on a ring around the player, placing it directly at
 * first and later by pathfinding. On frame 30 a hero unit is added, and from then on the first
 * entry of entityControllors follows the same ring with its own counter and direction. Completion
 * hides the helper and restores skill cooldowns, background opacity and the area hint.
 */
using UnityEngine;
using ViEngine.Core;
using ViGame.AI;
using ViGame.Manager;
using ViGame.Navigate;
using ViLib;

public class AmateurSeniorSkillKillRangeEnemy : AmateurFuncSkillKillMission
{
    private EntityControllor _alliance;
    /// <summary>
    /// firstCount counts every Update call and drives both the helper's angle and the frame-30
    /// spawn; afterCount only advances on frames where an enemy exists and is still alive.
    /// </summary>
    private int firstCount = 0;
    private int afterCount = 0;

    /// <summary>
    /// Serves both as the move speed of the circling units and, as radius*2, as the scale of their
    /// offset from the player.
    /// </summary>
    public int radius = 2250;
    public ViFactor angleSpeed = new ViFactor(5, 5);

    /// <summary>
    /// Path buffer shared by both orbit blocks in Update; each block clears it before Navigate
    /// fills it again.
    /// </summary>
    private System.Collections.Generic.List<ViInt3> _route = new System.Collections.Generic.List<ViInt3>(2);
    private ViInt3 _direction0 = new ViInt3();
    private ViInt3 _direction1 = new ViInt3();

    protected override bool IsDelegateClickEvent()
    {
        return false;
    }

    protected override bool IsLockPlayerMove()
    {
        return true;
    }

    public override bool IsTimeOutSkip()
    {
        return false;

    }

    protected override bool IsShowGuideMask()
    {
        return false;
    }

    private EntityControllor AddAlliance()
    {
        EntityControllor entity = EntityManage.Instance.CreateEntity(1, Player.Position + new ViInt3(3000, 0, 0), 0, 10020, 1); 
        entity.LogicEntity.SetProperty(EntityPropertyDef.MaxHP0, 300000);
        entity.LogicEntity.SetProperty(EntityPropertyDef.HP, 300000);
        entity.LogicEntity.AddState(ActionState.DIS_PHYSICS_ATTACK);
        return entity;
    }

    private void VanishAlliance()
    {
        _alliance.SetActive(false);
        _alliance.SetVisible(false);
    }

    protected override void Initialize()
    {
        base.Initialize();
        _alliance = AddAlliance();
        SetIsHaveSkillCD(false);
    }

    void Update()
    {
        firstCount += 1;
        if(_alliance != null)
        {
            _route.Clear();
            // A dead helper returns from all of Update, so the enemy's orbit below stops too.
            if (_alliance.LogicEntity.IsDead()) return;
            _alliance.SetMoveSpeed(radius);
            int angle = firstCount*angleSpeed;
            ViAngle.Normalize(ref angle);
            ViGeographicObject.RotateY(angle, ref _direction0);
            ViInt3 result = Player.Position + ViIntMath.Divide(_direction0, radius*2, 1000L);
            // On frames 1 to 9 the helper is snapped onto the ring; from frame 10 on it walks
            // there along a navigated path.
            if(firstCount < 10)
            {
                _alliance.SetPosition(result);
            }
            else
            {
                VisualAmateurSpaceControllor.Navigate(_alliance.LogicEntity.Position, result, 1000, _route);
                _alliance.Move(_route);
            }
            if (firstCount == 30)
            {
                HP = 300000;
                AddUnit(10030, UnitNature.HERO, false, true, new ViInt3(3000, 0, 0));
            }
        }

        if(entityControllors.Count > 0)
        {
            _route.Clear();
            if(entityControllors[0].LogicEntity.IsDead()) return;
            entityControllors[0].SetMoveSpeed(radius);
            afterCount += 1;
            int angle = afterCount*angleSpeed;
            ViAngle.Normalize(ref angle);
            ViGeographicObject.RotateY(angle, ref _direction1);
            ViInt3 result = Player.Position + ViIntMath.Divide(_direction1, radius*2, 1000L);
            // The enemy is placed directly only on its first tracked frame, then navigates like
            // the helper.
            if(afterCount == 1)
            {
                entityControllors[0].SetPosition(result);
            }
            else
            {
                VisualAmateurSpaceControllor.Navigate(entityControllors[0].LogicEntity.Position, result, 1000, _route);
                entityControllors[0].Move(_route);
            }
        }
        
    }

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        VanishAlliance();
        SetIsHaveSkillCD(true);
        SetBackgroundTransparency(EOpacityLadder.Transparent);
        SpellHintController.Instance.HideAreaHint();
    }
}
