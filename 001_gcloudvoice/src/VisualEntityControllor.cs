/*
 * Binds a logic entity to its visual entity and forwards most commands to both, so position, yaw,
 * movement, faction and active state stay in step. The visual side gets a position sync and
 * property refreshes each frame. During shape-shift a second visual entity is held in
 * _oVisualEntity and swapped with the active one, so the earlier form can come back without being
 * rebuilt. The effect methods map a skill ID to a visual ID through the player data, read the
 * matching table row, and attach the effect to this avatar, a point, or a target's avatar.
 */
using UnityEngine;
using System.Collections.Generic;

public class VisualEntityControllor : EntityControllor
{
	/// <summary>
	/// The visual entity currently shown; every visual getter reads this, so it must be created
	/// before any of them is used.
	/// </summary>
	private VisualSpaceEntity _visualEntity;
	/// <summary>
	/// The inactive form during shape-shift: the original body while transformed, the transformed
	/// body after EndShapeShift, and null until the first transformation.
	/// </summary>
	private VisualSpaceEntity _oVisualEntity;

	/// <summary>
	/// Moves the visual position toward a logic destination between SynchronizationPosBegin and
	/// SynchronizationPosEnd, and is advanced each visual frame.
	/// </summary>
	private SynchronizationPos _syncPos = new SynchronizationPos();  // 同步位置的协同函数

	public VisualEntityControllor()
	{
	}

	public override int VisualYaw {
		get { return _visualEntity.Yaw; }
	}
	public override ViProvider<ViInt3> VisualPosProvider {
		get { return _visualEntity.PosProvider; }
	}
	public override SpaceEntity VisualEntity {
		get { return _visualEntity; }
	}

	public override void Destroy()
	{
		// The base is destroyed first, then both visual forms; the attack hint singleton is
		// cleared for everyone, not only for this entity.
		base.Destroy();
		_visualEntity.Destroy();
		if (_oVisualEntity != null)
		{
			_oVisualEntity.Destroy();
			_oVisualEntity = null;
		}
		VisualAttackHint.Instance.Clear();
	}

	public override void SetType(int type)
	{
		LogicEntity.SetType(type);
		_visualEntity.SetType(type);
	}

	public override void SetFaction(int faction)
	{
		LogicEntity.Faction = faction;
		_visualEntity.Faction = faction;
	}

	public override void SetActive(bool active)
	{
		LogicEntity.SetActive(active);
		VisualEntity.SetActive(active);
	}

	public override void SetVisible(bool visible)
	{
		VisualEntity.SetVisible(visible);
	}

	/// <summary>
	/// Only the logic side advances here; the visual side advances in OnVisualUpdate.
	/// </summary>
	public override void OnLogicUpdate(int deltaTime)
	{
		// 更新逻辑
		LogicEntity.OnLogicUpdate(deltaTime);
	}

	/// <summary>
	/// The sync runs before the visual update so this frame draws the synced position; properties
	/// are copied afterwards and skipped when the logic entity has no property set.
	/// </summary>
	public override void OnVisualUpdate(int deltaTime)
	{
		// 更新同步位置
		_syncPos.Update();

		// 更新表现
		VisualEntity.OnVisualUpdate(deltaTime);

		// 更新属性
		if (LogicEntity.Property != null)
		{
			// The HP bar receives the shield value along with HP and MaxHP.
			_visualEntity.UpdateHP(LogicEntity.Property.HP, LogicEntity.Property.SheildValue, LogicEntity.Property.MaxHP);
			_visualEntity.UpdateMP(LogicEntity.Property.MP, LogicEntity.Property.MaxMP);
			_visualEntity.UpdateLevel(LogicEntity.Property.Level);
			_visualEntity.UpdateExp(LogicEntity.Property.Exp, LogicEntity.Property.MaxExp);
		}
	}

	//逻辑死亡
	public override void OnDeath()
	{
		LogicEntity.OnDeath();
		_visualEntity.OnDeath();
	}

	public override void OnRevive()
	{
		// Yaw and position are reset to the start values before the logic and visual revive, so
		// both come back at the spawn point.
		SetYaw(LogicEntity.StartYaw);
		SetPosition(LogicEntity.StartPosition);
		LogicEntity.OnRevive();
		_visualEntity.OnRevive();
		// Only for the controlled player is the player controller re-bound to this object.
		if (EntityManage.Instance.IsControlPlayer(LogicEntity)) {
			PlayerController.Instance.Init(this);
		}
	}

	public override void CreateEntity<TLogicEntity, TVisualEntity>(int ID, ViSpace space, ViInt3 pos, int yaw, EntityStruct info, ViCallback.Callback0 callback)
	{
		// The logic entity must be created first, because the visual init reads
		// LogicEntity.Property.
		CreateLogicEntity<TLogicEntity>(ID, space, pos, yaw, info);
		CreateVisualEntity<TVisualEntity>(ID, pos, yaw, info, callback);
	}

	public void CreateVisualEntity<TVisualEntity>(int ID, ViInt3 pos, int yaw, EntityStruct info, ViCallback.Callback0 callback)
		where TVisualEntity : VisualSpaceEntity, new()
	{
		var skeletonData = info != null ? ViSealedDB<AvatarStruct>.Data(info.ID) : null;
		var visualInfo = info != null ? info.EntityInfo.Data : null;

		_visualEntity = new TVisualEntity();
		_visualEntity.Init(ID, pos, yaw, skeletonData, visualInfo, LogicEntity.Property);
		if (info != null)
		{
			// With info, the callback runs whenever SetVisual invokes it; without info, the
			// skeleton and visual data stay null and the callback fires immediately.
			_visualEntity.SetVisual(skeletonData.Skeleton, callback);
		}
		else
		{
			callback();
		}
	}

	public override GameUnit StartShapeShift(int entityID, ViInt3 pos)
	{
		// An unknown entity ID returns null before any state changes.
		EntityStruct info = ViSealedDB<EntityStruct>.GetData(entityID);
		if (info == null)
		{
			return null;
		}
		// The current form is hidden and deactivated before the base switches the logic entity.
		SetActive(false);
		SetVisible(false);
		base.StartShapeShift(entityID, pos);
		// A form kept from an earlier shift is reused by swapping, so its visual is ready at once
		// and the completion step runs immediately.
		if (_oVisualEntity != null)
		{
			var temp = _oVisualEntity;
			_oVisualEntity = _visualEntity;
			_visualEntity = temp;
			_visualEntity.Position = pos;
			OnShapeShiftComplete();
		}
		else
		{
			_oVisualEntity = _visualEntity;
			var skeletonData = ViSealedDB<AvatarStruct>.Data(info.ID);
			var visualInfo = info.EntityInfo.Data;
			// On the first shift a new VisualHero is built with the current ID, yaw and faction,
			// and OnShapeShiftComplete runs when its visual has loaded.
			_visualEntity = new VisualHero();
			_visualEntity.Init(_oVisualEntity.ID, pos, _oVisualEntity.Yaw, skeletonData, visualInfo, LogicEntity.Property);
			_visualEntity.SetType(0);
			_visualEntity.Faction = _oVisualEntity.Faction;
			_visualEntity.SetVisual(skeletonData.Skeleton, OnShapeShiftComplete);
		}
		SetActive(true);

		WaitForShapeShift();
		ViewControllerManager.ViewGameManager.SkillShapeShift();
		return LogicEntity;
	}

	public override void EndShapeShift()
	{
		// The restored form takes the transformed form's position before the swap, so the body
		// reappears where the shift ended.
		_oVisualEntity.Position = _visualEntity.Position;
		SetActive(false);
		SetVisible(false);
		VisualSpaceEntity tmp = _visualEntity;
		_visualEntity = _oVisualEntity;
		_oVisualEntity = tmp;

		base.EndShapeShift();
		// The camera is pointed at the restored visual entity's position.
		EntityManage.Instance.ChangeCameraController(_visualEntity.PosProvider);

		WaitForShapeShift();
		ViewControllerManager.ViewGameManager.SkillShapeShift();
	}

	private void OnShapeShiftComplete()
	{
		// Shows the new form, plays its enter animation, and moves the camera to follow it.
		SetVisible(true);
		PlayAnim(AnimationDef.Enter);
		EntityManage.Instance.ChangeCameraController(_visualEntity.PosProvider);
	}

	public override void ChargeTo(ViInt3 pos, int yaw, int duration)
	{
		// Both sides charge to the same adjusted point, so a blocked target does not leave logic
		// and visual at different places.
		var chargePos = GetChargePosition(pos);
		LogicEntity.ChargeTo(chargePos, yaw, duration);
		VisualEntity.ChargeTo(chargePos, yaw, duration);
	}

	public override void ChargeTo(List<ViInt3> posList, int yaw, int duration)
	{
		LogicEntity.ChargeTo(posList, yaw, duration);
		VisualEntity.ChargeTo(posList, yaw, duration);
	}

	public override void ChargeToMovable(ViInt3 pos, int yaw, int duration)
	{
		var chargePos = GetChargePosition(pos);
		LogicEntity.ChargeToMovable(chargePos, yaw, duration);
		VisualEntity.ChargeToMovable(chargePos, yaw, duration);
	}

	private ViInt3 GetChargePosition(ViInt3 pos)
	{
		// Returns pos unchanged unless it is blocked; then Pick works from the current logic
		// position toward pos and writes its result into chargePos.
		ViInt3 chargePos = pos;
		if (SpaceControllor.CurrentSpace.Navigator.IsBlock(pos))
		{
			SpaceControllor.CurrentSpace.Navigator.Pick(LogicEntity.Position, pos, ref chargePos);
		}
		return chargePos;
	}

	public override void Move(ViInt3 pos)
	{
		// Both sides move only when the logic entity is not move-locked; a locked entity ignores
		// the request.
		if (!LogicEntity.IsMoveLocked())
		{
			LogicEntity.MoveTo(pos);
			VisualEntity.MoveTo(pos);
		}
	}

	public override void Move(List<ViInt3> posList)
	{
		if (!LogicEntity.IsMoveLocked())
		{
			LogicEntity.MoveTo(posList);
			VisualEntity.MoveTo(posList);
		}
	}

	public override void SetDefaultAnim(string idleName, string runName)
	{
		VisualEntity.SetDefaultAnim(idleName, runName);
	}

	public override void BlowUpTo(ViInt3 pos, int yaw, int duration, int height)
	{
		ViInt3 chargePos = GetChargePosition(pos);
		// The logic entity moves along the ground with ChargeToMovable while only the visual
		// receives the height, so the arc exists only in the visual.
		LogicEntity.ChargeToMovable(chargePos, yaw, duration);
		VisualEntity.BlowUpTo(chargePos, yaw, duration, height);
	}

	public override void SetTurnLock(bool b)
	{
		VisualEntity.SetTurnLock(!b);
		LogicEntity.SetTurnLock(!b);
	}

	public override void OnUpdateCollide(bool isCollide, ViInt3 dir)
	{
		LogicEntity.ColliderPhysics.OnUpdateCollide(isCollide, dir);
		VisualEntity.ColliderPhysics.OnUpdateCollide(isCollide, dir);
	}

	public override void OnCollideChange(bool isCollide)
	{
		LogicEntity.SynchroPhysics(isCollide);
		VisualEntity.SynchroPhysics(isCollide);
	}

	public override void OnUpgrade(short index)
	{
	}

	public override void Move(List<ViInt3> posList, ViProvider<ViInt3> posProvider, int arriveRadius, int fleeRadius)
	{
		if (!LogicEntity.IsMoveLocked())
		{
			LogicEntity.MoveTo(posList, posProvider, arriveRadius, fleeRadius);
			VisualEntity.MoveTo(posList, posProvider, arriveRadius, fleeRadius);
		}
	}

	//停止移动
	public override void StopMove()
	{
		LogicEntity.StopMove();
		VisualEntity.StopMove();
	}

	public override void SetDefaultAnimSpeed(float speed)
	{
		// The speed is applied only to the animation of the active avatar.
		AnimationController.SetDefaultSpeed(_visualEntity.Avatar.Anim, speed);
	}

	public override void SetMoveSpeed(int speed)
	{
		LogicEntity.MoveSpeed = speed;
		_visualEntity.MoveSpeed = speed;
	}

	public override void SetAttackSpeed(int oldSpeed, int newSpeed)
	{
		LogicEntity.SetAttackSpeed(oldSpeed, newSpeed);
		_visualEntity.SetAttackSpeed(oldSpeed, newSpeed);
	}

	public override void PlayAnim(string name)
	{
		_visualEntity.PlayAnim(name);
	}

	public override void StopAnim(string name)
	{
		_visualEntity.StopAnim(name);
	}

	public override void SetAnimWeight(string name, float weight)
	{
		_visualEntity.SetAnimWeight(name, weight);
	}

	public override void SetBloodEffect(bool b)
	{
		// The bleed and dead screen effects are shown only when this entity is the controlled
		// player; for any other entity these calls do nothing.
		bool isPlayer = EntityManage.Instance.IsControlPlayer(LogicEntity);
		if (isPlayer)
		{
			ViewControllerManager.ViewGameManager.SetBleedEffect(b);
		}
	}

	public override void SetDeadEffect(bool b)
	{
		bool isPlayer = EntityManage.Instance.IsControlPlayer(LogicEntity);
		if (isPlayer)
		{
			ViewControllerManager.ViewGameManager.SetDeadEffect(b);
		}
	}

	public override void SetStealthEffect(bool b)
	{
		_visualEntity.SetStealthEffect(b);
	}

	public override void PrintDamage (int dmg, int attackerID, bool bCrit)
	{
		GameUnit player = PlayerController.Instance.Player;

		// 直打自己或自己打中的英雄类需要显示伤害
		if (EntityID == player.ID || player.ID == attackerID)
		{
			// dmg is converted with ViInt.Convert and truncated to int before it is shown.
			string damage = ((int) ViInt.Convert(dmg)).ToString();
			ViewControllerManager.ViewGlobalManager.AddHitDamageText (damage, VisualPosProvider, bCrit);
		}
	}

	public override void CreateAttackHint(GameUnit target)
	{
		VisualAttackHint.Instance.ShowAttackHint(target);
	}

	public override void CreateGoldHint(int gold)
	{
		// Gold is divided by 1000 with integer division, so 25000 shows 25 and 999 shows 0.
		ViewControllerManager.ViewGlobalManager.AddGoldTips(gold / 1000, VisualPosProvider);
	}

	public override EffectInterface CreateSpellEffect(int ID, int attackSpeed)
	{
		// visualID starts at 0 and is passed by ref so GetVisualID can fill it from this entity's
		// info ID and the skill ID; the same lookup comes before every effect method below.
		var visualID = 0;
		Player.Instance.GetVisualID((uint)LogicEntity.Info.ID, ID, ref visualID);

		var skillData = ViSealedDB<VisualSpellStruct>.GetData(visualID);
		return VisualEffectManager.CreateSpellEffect(skillData, _visualEntity.Avatar, attackSpeed);
	}

	public override EffectInterface CreateSkillEffect(int ID, ViInt3 pos)
	{
		var visualID = 0;
		Player.Instance.GetVisualID((uint)LogicEntity.Info.ID, ID, ref visualID);

		var skillData = ViSealedDB<VisualSkillStruct>.GetData(visualID);
		return VisualEffectManager.CreateSkillEffect(skillData, new ViSimpleProvider<ViInt3>(pos));
	}

	public override EffectInterface CreateSkillEffect(int ID, ViInt3 pos, int yaw)
	{
		var visualID = 0;
		Player.Instance.GetVisualID((uint)LogicEntity.Info.ID, ID, ref visualID);

		var skillData = ViSealedDB<VisualSkillStruct>.GetData(visualID);
		return VisualEffectManager.CreateSkillEffect(skillData, new ViSimpleProvider<ViInt3>(pos), yaw);
	}

	public override EffectInterface CreateSkillEffect(int ID, GameUnit target)
	{
		var visualID = 0;
		Player.Instance.GetVisualID((uint)LogicEntity.Info.ID, ID, ref visualID);

		var skillData = ViSealedDB<VisualSkillStruct>.GetData(visualID);
		// Returns null when the target's visual entity is not a VisualSpaceEntity.
		var entity = target.EntityControllor.VisualEntity as VisualSpaceEntity;
		if (entity != null)
		{
			return VisualEffectManager.CreateSkillEffect(skillData, entity.Avatar);
		}
		return null;
	}

	public override EffectInterface CreateSkillEffect(int ID, ViInt3 fromPos, ViInt3 toPos)
	{
		var visualID = 0;
		Player.Instance.GetVisualID((uint)LogicEntity.Info.ID, ID, ref visualID);

		var skillData = ViSealedDB<VisualSkillStruct>.GetData(visualID);
		return VisualEffectManager.CreateSkillEffect(skillData, (ViVector3)fromPos, (ViVector3)toPos);
	}

	public override EffectInterface CreateHitEffect(int ID)
	{
		var visualID = 0;
		Player.Instance.GetVisualID((uint)LogicEntity.Info.ID, ID, ref visualID);

		var hitData = ViSealedDB<VisualHitEffectStruct>.GetData(visualID);
		return VisualEffectManager.CreateHitEffect(hitData, _visualEntity.Avatar);
	}

	public override EffectInterface CreateAuraEffect (int ID, int scale = 0, bool bActive = true)
	{
		var visualID = 0;
		Player.Instance.GetVisualID((uint)LogicEntity.Info.ID, ID, ref visualID);

		var auraData = ViSealedDB<VisualAuraStruct>.GetData(visualID);
		return VisualEffectManager.CreateAuraEffect(auraData, _visualEntity.Avatar, scale, bActive);
	}

	public override EffectInterface CreateAuraEffect(int ID, ViInt3 pos, int scale = 0, bool bActive = true)
	{
		var visualID = 0;
		Player.Instance.GetVisualID((uint)LogicEntity.Info.ID, ID, ref visualID);

		var auraData = ViSealedDB<VisualAuraStruct>.GetData(visualID);
		return VisualEffectManager.CreateAuraEffect(auraData, new ViSimpleProvider<ViInt3>(pos), scale, bActive);
	}

	public override EffectInterface CreateTravelEffect(int ID, GameUnit target, int speed)
	{
		var visualID = 0;
		Player.Instance.GetVisualID((uint)LogicEntity.Info.ID, ID, ref visualID);

		var skillData = ViSealedDB<VisualSkillStruct>.GetData(visualID);
		// A dead target yields null before its visual is read; unlike the other target overloads,
		// this one checks that the target is alive.
		if (!GameUnit.IsAlive(target))
		{
			return null;
		}
		var entity = target.EntityControllor.VisualEntity as VisualSpaceEntity;
		if (entity == null)
		{
			return null;
		}
		return VisualEffectManager.CreateTravelEffect(skillData, speed, _visualEntity.Avatar, entity.Avatar);
	}

	public override EffectInterface CreateTravelEffect(int ID, ViProvider<ViInt3> pos, int speed)
	{
		var visualID = 0;
		Player.Instance.GetVisualID((uint)LogicEntity.Info.ID, ID, ref visualID);

		var skillData = ViSealedDB<VisualSkillStruct>.GetData(visualID);
		return VisualEffectManager.CreateTravelEffect(skillData, speed, _visualEntity.Avatar, pos);
	}

	public override EffectInterface CreateTravelEffect(int ID, ViProvider<ViInt3> from, GameUnit target, int speed)
	{
		var visualID = 0;
		Player.Instance.GetVisualID((uint)LogicEntity.Info.ID, ID, ref visualID);

		var skillData = ViSealedDB<VisualSkillStruct>.GetData(visualID);
		var entity = target.EntityControllor.VisualEntity as VisualSpaceEntity;
		if (entity == null)
		{
			return null;
		}
		return VisualEffectManager.CreateTravelEffect(skillData, speed, from, entity.Avatar);
	}

	public override EffectInterface CreateLinkEffect(int ID, GameUnit target, int duration)
	{
		var visualID = 0;
		Player.Instance.GetVisualID((uint)LogicEntity.Info.ID, ID, ref visualID);

		var skillData = ViSealedDB<VisualSkillStruct>.GetData(visualID);
		var entity = target.EntityControllor.VisualEntity as VisualSpaceEntity;
		if (entity == null)
		{
			return null;
		}
		return VisualEffectManager.CreateLinkEffect(skillData, _visualEntity.Avatar, entity.Avatar, duration);
	}

	public override EffectInterface CreateLinkEffect(int ID, ViProvider<ViInt3> pos, int duration)
	{
		var visualID = 0;
		Player.Instance.GetVisualID((uint)LogicEntity.Info.ID, ID, ref visualID);

		var skillData = ViSealedDB<VisualSkillStruct>.GetData(visualID);
		return VisualEffectManager.CreateLinkEffect(skillData, _visualEntity.Avatar, pos, duration);
	}

	public override void Rotate(ViInt3 pos)
	{
		// Other units aim the logic entity at pos, and the visual copies the resulting yaw, so
		// both sides hold the same value.
		if(LogicEntity.IsBuilding () || LogicEntity.IsBase ()) {	//网格型物体，如建筑基座，不能转向
			return;
		}
		((ViGeographicObject)LogicEntity).Aim(pos);
		VisualEntity.Yaw = LogicEntity.Yaw;
	}

	public override void Rotate(int dir)
	{
		LogicEntity.Yaw = dir;
		VisualEntity.Yaw = dir;
	}

	public override void SetName(string name)
	{
		_visualEntity.Name = name;
	}

	public override void SetPosition(ViInt3 pos)
	{
		LogicEntity.Position = pos;
		VisualEntity.Position = pos;
	}

	public override void SetYaw(int yaw)
	{
		LogicEntity.Yaw = yaw;
		VisualEntity.Yaw = yaw;
	}

	public override void SetYaw(int yaw, bool update)
	{
		LogicEntity.SetYaw(yaw, update);
		VisualEntity.SetYaw(yaw, update);
	}

	public override void SetRotate(int speed)
	{
		_visualEntity.SetRotate(speed);
	}

	/// <summary>
	/// Starts syncing from the logic position provider to the visual one toward destPos;
	/// OnVisualUpdate advances the sync and SynchronizationPosEnd stops it.
	/// </summary>
	public override void SynchronizationPosBegin(ref ViInt3 destPos)
	{
		// 启动同步pos
		_syncPos.Start(LogicEntity.PosProvider, VisualEntity.PosProvider, ref destPos, _visualEntity);
	}

	public override void SynchronizationPosEnd()
	{
		_syncPos.End();
	}
}
