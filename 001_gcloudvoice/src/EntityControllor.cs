/*
 * Pairs a game unit's logic entity with a controller that subclasses extend with visuals. Nearly
 * every hook here is an empty virtual, and the visual accessors return zero, null or a fresh empty
 * provider. CreateLogicEntity must run first: it stores the ID, builds the logic entity with this
 * controller as its owner, and allocates the attach node that Detach and Destroy use.
 * Shape-shifting swaps the current logic entity with a second one held in _oLogicEntity.
 * WaitForShapeShift holds the current entity in the SWOON state until a logic-timer callback
 * clears it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base for controllers whose logic-side members read the current GameUnit in _logicEntity. Members
/// that read it (LogicYaw, LogicPosProvider, IsViewed) throw NullReferenceException until
/// CreateLogicEntity has run.
/// </summary>
public abstract class EntityControllor : ViDeletableInterface
{    	int _ID;

	/// <summary>
	/// The logic entity that is currently active; StartShapeShift and EndShapeShift swap it with
	/// _oLogicEntity.
	/// </summary>
	GameUnit _logicEntity;
	/// <summary>
	/// The inactive form: the original entity while shape-shifted, or the shifted form afterwards,
	/// so a later StartShapeShift can reuse it.
	/// </summary>
	GameUnit _oLogicEntity;

	/// <summary>
	/// Timer node reused by each WaitForShapeShift; it is detached again in the completion callback
	/// so it can be scheduled once more.
	/// </summary>
	ViTimeNode1 _waitShapeShiftNode = new ViTimeNode1();

	/// <summary>
	/// Null until CreateLogicEntity allocates it, which is why Detach checks for null.
	/// </summary>
	ViRefNode2<EntityControllor> _attachNode;

    protected EntityControllor()
    {
    }
	
	public virtual int LogicYaw		{get{ return _logicEntity.Yaw; }}
	public virtual int VisualYaw		{get{ return 0; }}

	public virtual ViProvider<ViInt3> LogicPosProvider	{get{ return _logicEntity.PosProvider; }}
	/// <summary>
	/// Builds a new empty provider on every read, so callers holding an earlier result see no later
	/// change.
	/// </summary>
	public virtual ViProvider<ViInt3> VisualPosProvider {get{ return new ViSimpleProvider<ViInt3>(); }}

    public virtual GameUnit LogicEntity   {get{ return _logicEntity; }}
    public virtual GameUnit OLogicEntity   {get{ return _oLogicEntity; }}
    public virtual SpaceEntity VisualEntity   {get{ return null; }}

	public int EntityID {get{ return _ID; }}
	public ViRefNode2<EntityControllor> AttachNode {get{ return _attachNode; }}		

	public virtual void Destroy()
	{
		// Detach runs before DeAlloc because it still needs the node that DeAlloc releases.
		Detach();
		// Both forms are destroyed, so a controller that is mid-shape-shift releases the original
		// entity as well as the shifted one.
		ViDeleter.Destroy(_logicEntity);
		ViDeleter.Destroy(_oLogicEntity);
		ViRefNodeMaker<EntityControllor>.DeAlloc(ref _attachNode);
	}

    /// <summary>
    /// Removes this controller from whatever list holds its attach node. It is a no-op before
    /// CreateLogicEntity has run.
    /// </summary>
    public void Detach()
    {
        if (_attachNode != null) {
            _attachNode.Detach();
        }
    }

	public virtual void SetType(int type)	{}
	public virtual void SetFaction(int faction)	{}

	public virtual void SetActive(bool active)	{}
	public virtual void SetVisible(bool visible)	{}
	
	public virtual void OnLogicUpdate(int deltaTime){}
	public virtual void OnVisualUpdate(int deltaTime){}

	public virtual void OnDeath()	{}
	public virtual void OnRevive()	{}

	public virtual void OnUpdateCollide(bool isCollide, ViInt3 dir)	{}
	public virtual void OnCollideChange(bool isCollide)	{}

	public virtual void OnUpgrade(short index)	{}

	/// <summary>
	/// Visibility to a faction is answered by whichever logic entity is active, so a shape-shifted
	/// unit is judged by its shifted form.
	/// </summary>
	public virtual bool IsViewed(int faction)	{
		return _logicEntity.IsViewed(faction);
	}

	public virtual void ChargeTo(ViInt3 pos, int yaw, int duration)	{}
    public virtual void ChargeTo(List<ViInt3> posList, int yaw, int duration)	{}
    public virtual void ChargeToMovable(ViInt3 pos, int yaw, int duration)	{}
	public virtual void BlowUpTo(ViInt3 pos, int yaw, int duration, int height)	{}
	public virtual void Move(ViInt3 pos)	{}
    public virtual void Move(List<ViInt3> posList)	{}
    public virtual void Move(List<ViInt3> posList, ViProvider<ViInt3> posProvider, int arriveRadius, int fleeRadius)	{}

	public virtual void SetDefaultAnim(string idleName, string runName){}
    public virtual void StopMove()	{}
	public virtual void SetMoveSpeed(int speed)	{}
	public virtual void SetAttackSpeed(int oldSpeed, int newSpeed)	{}
	public virtual void PlayAnim(string name)	{}
	public virtual void StopAnim(string name)	{}
	public virtual void SetAnimWeight(string name, float weight)	{}
	public virtual void SetDefaultAnimSpeed(float speed)	{}
	public virtual void SetStealthEffect(bool b)	{}
	public virtual void SetDeadEffect(bool b)	{}
	public virtual void SetBloodEffect(bool b)	{}
	
	public virtual void Rotate(ViInt3 pos){}
	public virtual void Rotate(int dir)	{}
	public virtual void SetName(string name) {}

	public virtual void SetPosition(ViInt3 pos) {}
	public virtual void SetYaw(int yaw) {}
	public virtual void SetYaw(int yaw, bool update) {}

	public virtual void SetRotate(int speed) {}
	public virtual void SetTurnLock(bool b) {}

	public virtual void SynchronizationPosBegin(ref ViInt3 destPos) {}
	public virtual void SynchronizationPosEnd() {}

	public virtual void PrintDamage(int dmg, int attackerID, bool bCrit)	{}

	public virtual void CreateAttackHint(GameUnit target)	{}

	public virtual void CreateGoldHint(int gold)	{}

	public virtual EffectInterface CreateSpellEffect(int ID, int attackSpeed)	{return null;}
	public virtual EffectInterface CreateSkillEffect(int ID, ViInt3 pos)	{return null;}
	public virtual EffectInterface CreateSkillEffect(int ID, ViInt3 pos, int yaw)	{return null;}
	public virtual EffectInterface CreateSkillEffect(int ID, GameUnit target)	{return null;}
	public virtual EffectInterface CreateSkillEffect(int ID, ViInt3 fromPos, ViInt3 toPos)	{return null;}
	public virtual EffectInterface CreateHitEffect(int ID)	{return null;}
    public virtual EffectInterface CreateAuraEffect(int ID, int scale=0, bool bActive=true) { return null; }
    public virtual EffectInterface CreateAuraEffect(int ID, ViInt3 pos, int scale=0, bool bActive = true) { return null; }
	public virtual EffectInterface CreateTravelEffect(int ID, GameUnit target, int speed)	{return null;}
	public virtual EffectInterface CreateTravelEffect(int ID, ViProvider<ViInt3> pos, int speed)	{return null;}
	public virtual EffectInterface CreateTravelEffect(int ID, ViProvider<ViInt3> from, GameUnit target, int speed)	{return null;}
	public virtual EffectInterface CreateLinkEffect(int ID, GameUnit target, int duration)	{return null;}
	public virtual EffectInterface CreateLinkEffect(int ID, ViProvider<ViInt3> pos, int duration)	{return null;}

	/// <summary>
	/// Always returns null. Its effect is to replace _logicEntity with a shifted form placed at
	/// pos.
	/// </summary>
	public virtual GameUnit StartShapeShift(int entityID, ViInt3 pos)	
	{
		EntityStruct info = ViSealedDB<EntityStruct>.GetData(entityID);
		// An unknown entityID leaves both entities untouched.
		if(info == null) return null;

		// A form kept from an earlier shift is swapped back in and moved to pos. In this path,
		// info only serves to confirm that entityID exists and is not used to rebuild the form.
		if(_oLogicEntity != null)
		{
			GameUnit newEntity = _oLogicEntity;
			_oLogicEntity = _logicEntity;
			_logicEntity = newEntity;
			_logicEntity.Position = pos;
		}
		else
		{
			// First shift: the current entity becomes the stored original, and a new Hero is built
			// with the same ID, space and yaw, the looked-up info and this controller. It takes
			// type 0 and inherits the original's faction.
			_oLogicEntity = _logicEntity;
			Hero entity =new Hero();			
			entity.Init(_logicEntity.ID, _logicEntity.Space, pos, _logicEntity.Yaw, info, this);
			entity.SetType(0);
			entity.Faction = _oLogicEntity.Faction;
			_logicEntity = entity;
		} 

		return null;
	}

	/// <summary>
	/// Precondition: StartShapeShift has already run, otherwise _oLogicEntity is null and the first
	/// line throws.
	/// </summary>
	public virtual void EndShapeShift()	
	{
		// The original reappears where the shifted form stands, and is reactivated and made
		// visible through its own controller before the swap.
		_oLogicEntity.Position = _logicEntity.Position;
		_oLogicEntity.EntityControllor.SetActive(true);
		_oLogicEntity.EntityControllor.SetVisible(true);

		// The shifted form is kept in _oLogicEntity rather than destroyed, so the next
		// StartShapeShift takes the swap branch.
		GameUnit temp = _logicEntity;
		_logicEntity = _oLogicEntity;
		_oLogicEntity = temp;
	}

	public void WaitForShapeShift()
	{
        // SWOON is added to whichever entity is active at call time.
        _logicEntity.AddState(ActionState.SWOON);

		// Schedules the completion callback 1000 units later on the logic timer, using the shared
		// node.
		LogicTimer.Instance.SetTime(_waitShapeShiftNode, 1000,  OnWaitCompleteCallback);
	}

	void OnWaitCompleteCallback(ViTimeNodeInterface node)
	{
		// Detaching first frees the node for the next WaitForShapeShift.
		_waitShapeShiftNode.Detach();

        // SWOON is removed only if still present, and it is removed from the entity active when
        // the timer fires, which may differ from the one stunned if a swap happened in between.
        if (_logicEntity.HasState(ActionState.SWOON))
        {
            _logicEntity.DelState(ActionState.SWOON);
        }
	}

	/// <summary>
	/// Empty here, so calling it on the base class creates nothing and never invokes the callback.
	/// </summary>
	public virtual void CreateEntity<TLogicEntity, TVisualEntity>(int ID, ViSpace space, ViInt3 pos, int yaw, EntityStruct info, ViCallback.Callback0 callback)
    where TLogicEntity:GameUnit, EntityInterface, new()
	where TVisualEntity:VisualSpaceEntity, new()
	{
	}

	/// <summary>
	/// Must precede any member that reads the logic entity or the attach node. The new entity gets
	/// this controller as its owner.
	/// </summary>
	public void CreateLogicEntity<TEntity>(int ID, ViSpace space, ViInt3 pos, int yaw, EntityStruct info)
	where TEntity:GameUnit, EntityInterface, new ()
	{
		_ID = ID;
		_logicEntity =  new TEntity();
		_logicEntity.Init(ID, space, pos, yaw, info, this);
		_attachNode = ViRefNodeMaker<EntityControllor>.Alloc(this);
	}
}
