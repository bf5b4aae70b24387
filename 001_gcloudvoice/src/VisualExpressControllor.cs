/*
 * Drives the visual side of a spell's travelling projectile: each Create overload runs the base
 * setup, then builds a travel effect and records the visual ID used to hand it back later. An
 * effect comes from VisualExpressMaker's cache when Alloc yields one, and is then re-initialised
 * with fresh start and end providers; otherwise VisualEffectManager builds a new one. On teardown
 * the effect is returned through DeAllocCache at once, and DeAlloc fires later from a VisualTimer
 * node after 1500 timer units. GetFromOffset rewrites a caller's start offset so the logic path
 * and the visual start follow the caster avatar's launch point.
 */
using UnityEngine;

public class VisualExpressControllor : ExpressControllor
{
    private EffectInterface _effectInterface;
    /// <summary>
    /// Time node for the delayed DeAlloc; the callback detaches it once it has fired.
    /// </summary>
    private ViTimeNode1 _timeNode = new ViTimeNode1();
    private ViProvider<ViInt3> _visualFrom;

    /// <summary>
    /// Passed to both cache calls, so the effect is returned under the ID it was allocated with.
    /// </summary>
    private int _id;

    #region ExpressControllor members

    public override void Create(int visualID, int visualHitID, int speed, GameUnit spellEntity, GameUnit target)
    {
        base.Create(visualID, visualHitID, speed, spellEntity, target);
        _effectInterface = CreateTravelEffect(visualID, speed, spellEntity, target);
        _id = visualID;
    }

    public override void Create(int visualID, GameUnit spellEntity, ViProvider<ViInt3> from, ViProvider<ViInt3> providerPos, int speed, long mask, int front, int halfWidth)
    {
        base.Create(visualID, spellEntity, from, providerPos, speed, mask, front, halfWidth);

        _effectInterface = CreateTravelEffect(visualID, spellEntity, from, providerPos, speed);
        _id = visualID;
    }

    public override void Create(int visualID, GameUnit spellEntity, ViProvider<ViInt3> from, int angle, int dist, int speed, long mask, int front, int halfWidth)
    {
        base.Create(visualID, spellEntity, from, angle, dist, speed, mask, front, halfWidth);
        // The end point is derived from the caster's position plus the given angle and distance,
        // and is then used like the positional overload.
        ViProvider<ViInt3> pos = SpellHelper.GetSpellProvider(spellEntity.Position, angle, dist);
        _effectInterface = CreateTravelEffect(visualID, spellEntity, from, pos, speed);
        _id = visualID;
    }

    public override void Destroy()
    {
        base.Destroy();
        // A null effect, left by missing data or visuals at creation, skips both the cache release
        // and the timer.
        if (_effectInterface != null)
        {
            VisualExpressMaker.DeAllocCache(_id, _effectInterface);
            VisualTimer.Instance.SetTime(_timeNode, 1500, OnDelayDeAlloc);
        }
    }

    public override void SpellDestroy()
    {
        base.SpellDestroy();
        if (_effectInterface != null)
        {
            // Unlike Destroy, the effect is stopped before it is released.
            _effectInterface.Stop();
            VisualExpressMaker.DeAllocCache(_id, _effectInterface);
            VisualTimer.Instance.SetTime(_timeNode, 1500, OnDelayDeAlloc);
        }
    }
    public override void GetFromOffset(int visualID, GameUnit spellEntity, ref ViProvider<ViInt3> offset)
    {
        VisualSkillStruct vsks = ViSealedDB<VisualSkillStruct>.GetData(visualID, false);
        if (vsks == null) return;
        VisualSpaceEntity visual = spellEntity.EntityControllor.VisualEntity as VisualSpaceEntity;
        if (visual == null) return;
        // Assumes the visual record has at least one Traveller entry.
        ViInt3 v = visual.Avatar.GetPosProvider(vsks.Traveller[0].srcPos).Value;

        // v keeps the launch point's height, but its x and z become the difference from the
        // current offset. _visualFrom uses that full v, while the ref offset is replaced with the
        // same v and y zeroed, so the caller's provider gains only the horizontal shift.
        v.x -= offset.Value.x;
        v.z -= offset.Value.z;
        _visualFrom = new OffSetVector3Provider(offset, v);

        v.y = 0;
        offset = new OffSetVector3Provider(offset, v);
    }
    #endregion
    private void OnDelayDeAlloc(ViTimeNodeInterface node)
    {
        VisualExpressMaker.DeAlloc(_id, _effectInterface);
        // The node is detached after the final DeAlloc so it can be scheduled again.
        _timeNode.Detach();
    }


    #region Create effects

    public EffectInterface CreateTravelEffect(int ID, int speed, GameUnit spellEntity, GameUnit target)
    {
        VisualSkillStruct data = ViSealedDB<VisualSkillStruct>.GetData(ID, false);
        if (data == null) return null;
        // Returns null for a dead target as well as for missing data or visuals, which leaves the
        // controller without an effect.
        if (!GameUnit.IsAlive(target)) return null;

        VisualSpaceEntity spellVisual = spellEntity.EntityControllor.VisualEntity as VisualSpaceEntity;
        if (spellVisual == null)
        {
            return null;
        }
        VisualSpaceEntity targetVisual = target.EntityControllor.VisualEntity as VisualSpaceEntity;
        if (targetVisual == null)
        {
            return null;
        }

        ViGravityMotor gravity = new ViGravityMotor();

        EffectInterface effect = null;
        effect = VisualExpressMaker.Alloc(ID);
        if (effect == null)
        {
            // A new effect gets a gravity motor; a cached effect is only re-initialised with the
            // caster's source point and the target's destination point.
            effect = VisualEffectManager.CreateTravelEffect(data, speed, spellVisual.Avatar, targetVisual.Avatar, gravity);
        }
        else
        {
            ViProvider<ViInt3> posProv1 = spellVisual.Avatar.GetPosProvider(data.Traveller[0].srcPos);
            ViProvider<ViInt3> posProv2 = targetVisual.Avatar.GetPosProvider(data.Traveller[0].destPos);
            effect.Init(posProv1,posProv2);
        }

        return effect;
    }

    public EffectInterface CreateTravelEffect(int visualID, GameUnit spellEntity, ViProvider<ViInt3> from, ViProvider<ViInt3> providerPos, int speed)
    {
        VisualSkillStruct data = ViSealedDB<VisualSkillStruct>.GetData(visualID, false);
        if (data == null) return null;

        VisualSpaceEntity spellVisual = spellEntity.EntityControllor.VisualEntity as VisualSpaceEntity;
        if (spellVisual == null)
        {
            return null;
        }
        ViInt3 v = spellVisual.Avatar.GetPosProvider(data.Traveller[0].srcPos).Value;

        // The start is raised by the launch point's height. Example: a from at y 0 and a launch
        // point at y 1200 give a start at 1200. The end is then raised by that start's height,
        // read once here, so the path runs level.
        from = new OffSetVector3Provider(from, new ViInt3(0, v.y, 0));
        providerPos = new OffSetVector3Provider(providerPos, new ViInt3(0, from.Value.y, 0));

        EffectInterface effect = null;
        effect = VisualExpressMaker.Alloc(visualID);
        if (effect != null)
        {
            effect.Init(from, providerPos);
        }
        else
        {
            effect = VisualEffectManager.CreateTravelEffect(data, speed, from, providerPos);
        }

        return effect;
    }
    #endregion
}
