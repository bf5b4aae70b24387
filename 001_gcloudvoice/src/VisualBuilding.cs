/*
 * Visual for a building that, when it is an enemy of the local player, shows one of three aura
 * effects depending on the player's distance and whom the building attacks. Activation looks up
 * the matching game unit, creates the auras and starts a 500 ms tick. Each tick compares the
 * player's distance with a probe radius, registers an attack listener on entry and hides all auras
 * on exit. The attack callback shows the hit aura when the player is targeted and the safe aura
 * otherwise. Destroy detaches the listener and the tick and ends the auras.
 */
using System.Collections.Generic;
using UnityEngine;

public class VisualBuilding : VisualSpaceEntity
{
    /// <summary>
    /// Aura table IDs for effect list slots 0, 1 and 2; _offset widens the probe radius beyond the
    /// attack reach.
    /// </summary>
    int _safeEffect = 200;
    int _closeEffect = 210;
    int _hitEffect = 220;
    int _offset = 1000;

    int _probeDis;
    bool _startAttack;
    bool _startListener;
    GameUnit _caster;
    EventNode _startAttackNode;

    List<EffectInterface> _heroEffectList = new List<EffectInterface>();

    private VisualLodTickNode _timeNode = new VisualLodTickNode();

    public VisualBuilding()
    { 
      
    }

    public override void SetActive(bool active)
    {
        // _startAttackNode also serves as a started flag, so OnStart runs only on the first
        // activation.
        if (active == true && _startAttackNode == null)
        {
            OnStart();
        }
    }

    public void SetEffectActive(int idx, bool active)
    {
        // Non-enemy buildings have an empty list, so every slot request is ignored for them.
        if (idx >= _heroEffectList.Count)
            return;

        if (_heroEffectList[idx] != null)
            _heroEffectList[idx].SetActive(active);
    }

    public override void Destroy()
    {
        base.Destroy();

        OnEnd();
    }

    private void OnStart()
    {
        _caster = EntityManage.Instance.GetEntity(this.ID);

        _isEnemy = PlayerController.Instance.Player.IsEnemy(this.Faction);

        _startAttackNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnStartAttackCallback));

        AttachHeroEffect();

        _timeNode.SetSpan(500);
        _timeNode.Attach(OnUpdate);

    }

    private void OnEnd()
    {
        if (_startAttackNode != null)
            _startAttackNode.Detach();

        _timeNode.Detach();

        for (int i = 0; i < _heroEffectList.Count; ++i)
        {
            if (_heroEffectList[i] != null)
                _heroEffectList[i].End();
        }
    }

    void OnUpdate(int deltaTime)
    {
        if (!_isEnemy)
        {
            return;
        }

        long distance = ViMath2D.Length2(this.Position, PlayerController.Instance.Player.Position);
        // Length2 is compared with the squared probe radius; with a probe of 1600, the player
        // triggers at a squared distance up to 2,560,000.
        if (distance <= _probeDis * _probeDis)
        {
            this.UpdateVisualEffect();
        }
        else
        {
            // Leaving the radius drops the attack listener and resets _startListener, so
            // re-entering registers the listener again.
            _startAttackNode.Detach();
            _startListener = false;

            SetEffectActive(0, false);
            SetEffectActive(1, false);
            SetEffectActive(2, false);
        }
    }

    private void UpdateVisualEffect()
    {
        if (_caster == null)
            return;

        if(!_startListener)
        {
            _startListener = true;
            _caster.EventHandler.Register((int)ActionEventType.AET_Action_Attack, _startAttackNode);
        }

        // An idle caster ends the attack state, so the close aura returns on the next tick.
        if (_caster.IsIdleState())
        {
            _startAttack = false;
        }

        if (!_startAttack)
        {
            this.SetEffectActive(0, false);
            this.SetEffectActive(1, true);
            this.SetEffectActive(2, false);
        }
    }

    private void AttachHeroEffect()
    {
        if (this._isEnemy == true)
        {
            // Reach is the attack distance plus both body radii; for example, 300 + 200 + 100
            // gives 600, which makes a probe of 1600 with the 1000 offset and auras sized 1200.
            int radius = this._property.PhysicsAttackDist + this._property.BodyRadius + PlayerController.Instance.Player.Property.BodyRadius;

            _probeDis = radius + this._offset;

            VisualAuraStruct auraSafe = ViSealedDB<VisualAuraStruct>.Data(_safeEffect);
            VisualAuraStruct auraClose = ViSealedDB<VisualAuraStruct>.Data(_closeEffect);
            VisualAuraStruct auraHit = ViSealedDB<VisualAuraStruct>.Data(_hitEffect);

            EffectInterface effect1st = VisualEffectManager.CreateAuraEffect(auraSafe, this.Avatar, radius * 2, false);
            EffectInterface effect2nd = VisualEffectManager.CreateAuraEffect(auraClose, this.Avatar, radius * 2, false);
            EffectInterface effect3rd = VisualEffectManager.CreateAuraEffect(auraHit, this.Avatar, radius * 2, false);

            _heroEffectList.Add(effect1st);
            _heroEffectList.Add(effect2nd);
            _heroEffectList.Add(effect3rd);
        }
    }

    private void OnStartAttackCallback(EventParam param)
    {
        this._startAttack = true;

        AttackEventParam attackParam = param as AttackEventParam;

        GameUnit target = EntityManage.Instance.GetEntity(attackParam.TargetID);

        if (target.ID == PlayerController.Instance.Player.ID)
        {
            this.SetEffectActive(0, false);
            this.SetEffectActive(1, false);
            this.SetEffectActive(2, true);
        }
        else
        {
            this.SetEffectActive(0, true);
            this.SetEffectActive(1, false);
            this.SetEffectActive(2, false);
        }

    }
}
