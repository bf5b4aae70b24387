/*
 * OnStart scales DmgDec by the slot level and selects units around the caster, skipping those
 * whose Info.Type value is 3. For each remaining unit it stores the node and aura in _auraDict and
 * the remaining absorb amount in _nodeDict, both keyed by entity ID. DmgDecCallBack finds which
 * unit a node belongs to and drains that unit's amount. The Duration timer runs OnStateEnd, which
 * checks _endBoom before the final hit. OnEnd detaches every stored node, ends the auras and
 * resets the state.
 */
using System.Collections.Generic;

/// <summary>
/// Puts a damage-absorb node on each selected ally; a boom hits enemies at the end unless
/// the caster's own shield broke.
/// </summary>
public class SpellHandle_YaSeWang_WangZheShouHu : SpellHandleInterface
{
	public struct DmgAuraStruct
	{
		public DamageNode DmgNode;
		public AuraInterface Aura;
	}

	private int _dmgDecValue;
	private bool _endBoom = true;

	private Dictionary<int, DmgAuraStruct> _auraDict = new Dictionary<int, DmgAuraStruct>();
	private Dictionary<int, int> _nodeDict = new Dictionary<int, int>();
	private ViTimeNode1 _timeNode = new ViTimeNode1();
	

	public SpellHandle_YaSeWang_WangZheShouHu()
	{
	}

	public override void Destroy()
	{
		base.Destroy();
	}

	public override void OnStart()
	{
		this.GetMiscValue("DmgDec", ref this._dmgDecValue, 10000);
		// For example, DmgDec 10000 at slot level 3 gives 30000 per unit.
		this._dmgDecValue = this.Slot.Level * this._dmgDecValue;


		// The same dmgStruct value is passed to every node created in the loop.
		var dmgStruct = new DamageStruct(this.EntityID, this.Info.ID, -this._dmgDecValue, DmgType.None);


		this.UpdateEntities(0, 0, this.Caster);

		for(int i = 0; i < this.SpellSelector.EntityCount; i++)
		{
			var entity = this.SpellSelector.GetEntity(i);
            if (entity.Info.Type.Value == 3)
            {
                continue;
            }

			var aura = this.AttachAuraEffect(entity, 0, 0);

			// Each ally gets its own node in its damage list.
			var dmgNode = new DamageNode(dmgStruct, this.DmgDecCallBack);
			entity.DmgedList.Push_Back(dmgNode);
			var aps = new DmgAuraStruct();
			aps.DmgNode = dmgNode;
			aps.Aura = aura;

			// Dictionary.Add throws if the selector returns the same entity ID twice.
			this._auraDict.Add(entity.ID, aps);
			this._nodeDict.Add(entity.ID, this._dmgDecValue);
		}

		int duration = 0;
		this.GetMiscValue("Duration", ref duration, 4000);
		LogicTimer.Instance.SetTime(this._timeNode, duration, this.OnStateEnd);
	}
	
	public override void OnEnd()
	{
        foreach (var item in this._auraDict)
        {
            item.Value.DmgNode.Detach();
            if (item.Value.Aura != null)
            {
                item.Value.Aura.End();
            }
        }

		this._endBoom = true;
		this._nodeDict.Clear();
		this._auraDict.Clear();
		this._timeNode.Detach();
	}
	
	private void DmgDecCallBack(bool isAdd, int deltaValue, DamageNode node)
	{
		// The id is found by matching the node against each ally's stored node.
		int entityId = node.Damage.EntityID;
		foreach (var item in this._auraDict)
		{
			if (item.Value.DmgNode == node)
			{
				entityId = item.Key;
				break;
			}
		}

		// If no stored node matches, entityId falls back to node.Damage.EntityID, and the callback
		// does nothing unless that ID is a key.
		if (!this._auraDict.ContainsKey(entityId))
		{
			return;
		}

		// For example, with 30000 stored and deltaValue -29000, the amount drops by 1000 to 29000.
		this._nodeDict[entityId] -= this._dmgDecValue + deltaValue;
		if (this._nodeDict[entityId] <= 0)
		{
			node.Detach();
			if (this._auraDict[entityId].Aura != null)
			{
				this._auraDict[entityId].Aura.End();
			}
			// Only the caster's own amount reaching zero clears _endBoom. Other units losing their
			// shield leave the boom on.
			if (this.EntityID == entityId)
			{
				this._endBoom = false;
			}
		}
	}
	
	
	private void OnStateEnd(ViTimeNodeInterface node)
	{
		if (this._endBoom)
		{
			this.Caster.EntityControllor.CreateSkillEffect(this.Info.ID, this.Caster);
			// This uses selector index 1, not the index 0 used for the ally selection in OnStart.
			this.UpdateEntities(1, 0, this.Caster);

			for (int i = 0; i < this.SpellSelector.EntityCount; i++)
			{
				var entity = this.SpellSelector.GetEntity(i);
				this.AttachHitEffect(entity, 1, 0);
			}
		}

		this.End();
	}

}
