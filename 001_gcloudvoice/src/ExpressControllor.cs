/// <summary>
/// Moves a projectile from a caster toward a target and resolves what it hits. The first Create is
/// a homing normal attack: it may miss at launch, otherwise it records the damage and applies it
/// when the motor arrives, through OnEndCallback. The other two Create overloads launch spell
/// projectiles toward a point and attach a detector whose emerge events report each entity entering
/// its area through OnHitCallback. When such a spell projectile arrives, OnSpellEndCallback reports
/// a miss, runs one last detection pass and tears down through SpellDestroy.
/// </summary>
public class ExpressControllor
{
	public delegate void DeleOnHitCallback(GameUnit hitEntity, ExpressControllor express);
	/// <summary>
	/// Optional handler for hits. On the normal-attack path it replaces the built-in physics
	/// damage. On the spell path it is required for any entity to be reported.
	/// </summary>
	public DeleOnHitCallback OnHitCallback;
	public DeleOnHitCallback OnMissCallback;
	DamageList _physicsDmgList = new DamageList();
	FreeDetector _detector;
	EventNode _emergeNode;
	LogicSpaceExpress _logicSpaceExpress = new LogicSpaceExpress();	
	ViDoubleLinkNode2<ExpressControllor> _attachNode = new ViDoubleLinkNode2<ExpressControllor>();

	GameUnit _target;
	int _visualHitID;
	DamageStruct _damage;
    
    public ViDoubleLinkNode2<ExpressControllor> AttachNode {get{ return _attachNode; }}
    public ViInt3 CurrentExpressPosition {get{ return _logicSpaceExpress.Motor.GetTransProvider().Value; }}
        
	public virtual void Create(int visualID, int visualHitID, int speed, GameUnit spellEntity, GameUnit target)
	{
		_visualHitID = visualHitID;
		// The node carries this controller so the list it joins can reach it.
		_attachNode.Data = this;
		ViGravityMotor motor = new ViGravityMotor();
		motor.Gravity = 0;
		// Speed is floored at 3000: a requested 1200 becomes 3000, while 5000 stays 5000.
		motor.Speed = ViMathDefine.Max(3000, speed);
		motor.Translate = spellEntity.Position;
		_logicSpaceExpress.Motor = motor;
		// Follows the target's position provider, so the projectile homes on a moving target.
		_logicSpaceExpress.Start(target.PosProvider, OnEndCallback);
		_logicSpaceExpress.AttachLogic();
		
		// On a miss the caster is notified with event 21 and the projectile is torn down at once.
		// _target is then left unset.
		if(LogicRandom.Probability(spellEntity.Property.PhysicsMissProbability))
		{
			spellEntity.EventHandler.Notify(21, null);
			Destroy();
		}
		else
		{
			_target = target;
			// Damage is taken from the caster at launch, not at impact.
			spellEntity.GetNormalAttackDmg(out _damage);
			_physicsDmgList.Copy(spellEntity.PhysicsDmgList);
		}
	}

	public virtual void Create(int visualID, GameUnit spellEntity, ViProvider<ViInt3> from, ViProvider<ViInt3> providerPos, int speed, long mask, int front, int halfWidth)
	{
		_attachNode.Data = this;
		ViGravityMotor motor = new ViGravityMotor();
		motor.Gravity = 0;
		motor.Speed = speed;
		// The normalized direction from the start point to the destination gives the angle that
		// orients the detector's area.
		ViInt3 delta = providerPos.Value - from.Value;
		delta.Normalize();
		int angle = ViGeographicObject.AngleInt(delta);
		motor.Translate = from.Value;
		_logicSpaceExpress.Motor = motor;
		_logicSpaceExpress.Start(providerPos, OnSpellEndCallback);
		_logicSpaceExpress.AttachLogic();

		CreateDetector(spellEntity, _logicSpaceExpress.Motor.GetTransProvider(), mask, front, halfWidth, angle);					
	}

	public virtual void Create(int visualID, GameUnit spellEntity, ViProvider<ViInt3> from, int angle, int dist, int speed, long mask, int front, int halfWidth)
	{
		_attachNode.Data = this;
		ViGravityMotor motor = new ViGravityMotor();
		motor.Gravity = 0;
		motor.Speed = speed;
		// The destination is measured from the caster's position along angle for dist, while the
		// motor starts at from.Value, so the start point and the measuring origin can differ.
		ViProvider<ViInt3> providerPos = SpellHelper.GetSpellProvider(spellEntity.Position, angle, dist);
		motor.Translate = from.Value;
		_logicSpaceExpress.Motor = motor;
		_logicSpaceExpress.Start(providerPos, OnSpellEndCallback);
		_logicSpaceExpress.AttachLogic();

		CreateDetector(spellEntity, _logicSpaceExpress.Motor.GetTransProvider(), mask, front, halfWidth, angle);					
	}

	void CreateDetector(GameUnit refEntity, ViProvider<ViInt3> providerPos, long mask, int front, int halfWidth, int angle)
	{
		// The detector follows the projectile's own position provider, so its area moves with the
		// projectile. front and halfWidth size it, and angle orients it.
		_detector = DetectorCreator.GetDetector(front, halfWidth, 0, mask, refEntity, providerPos, angle);					
		_emergeNode = EventNodeMaker.Alloc(EventCallback.Make(OnEmerge));
		_detector.EventHandler.Register(0, _emergeNode);						
		// Detection runs on the logic timer with a period of 100.
		_detector.Start(LogicTimer.Instance.Timer, 100);        
	}

	void OnEmerge(EventParam ep)
	{
		ViRefList2<ViObserverNode> arrayList = _detector.EmergeEntities;
		arrayList.BeginIterator();									
		while(!arrayList.IsEnd())
		{
			ViRefNode2<ViObserverNode> node = arrayList.CurrentNode;
			// The iterator advances before the callback so that a callback altering the list does
			// not break the walk.
			arrayList.Next();
			GameUnit target = node.Data.Entity as GameUnit;

			// SpellDestroy nulls OnHitCallback, so an emerge event arriving after teardown stops
			// at once.
			if(OnHitCallback == null) break;
			OnHitCallback(target, this);
		}
	}

	/// <summary>
	/// Normal-attack teardown; it leaves the detector alone because this path never creates one,
	/// and SpellDestroy would fail on the null emerge node.
	/// </summary>
	public virtual void Destroy()
	{
		_attachNode.Detach();
		_logicSpaceExpress.DetachUpdate();
	}

	public virtual void SpellDestroy()
	{
		OnHitCallback = null;
		OnMissCallback = null;
		_attachNode.Detach();
		_logicSpaceExpress.DetachUpdate();
		_emergeNode.Detach();
		_detector.Destroy();
	}

	public virtual void GetFromOffset(int visualID, GameUnit spellEntity, ref ViProvider<ViInt3> offset){}

	void OnEndCallback()
	{
		// Damage lands only if the target is still alive on arrival; either way the projectile is
		// torn down.
		if(!_target.IsDead())
		{
			_target.EntityControllor.CreateHitEffect(_visualHitID);
			if (OnHitCallback != null) { OnHitCallback(_target, this); }
			else { _target.DoPhysicsDamage(_damage, _physicsDmgList); }
		}	
		Destroy();
	}

	void OnSpellEndCallback()
	{
		if(OnMissCallback != null) OnMissCallback(null, this);
		// One final detection pass before teardown, so entities that entered after the last
		// 100-period tick are still reported.
		_detector.Update(); // 查漏补缺
		SpellDestroy();
	}
}
