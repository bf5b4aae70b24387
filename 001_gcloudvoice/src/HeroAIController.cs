/*
 * Drives one bot hero. It holds a list of HeroAIActionBase behaviours ordered by weight, and on
 * each Reset it runs the heaviest action that is enabled and accepts its state. Reset is re-run
 * from events: death, revival, damage that warrants a switch, and the detector seeing a new enemy.
 * Active must run before the bot acts, because it builds the action list, finds the bases, creates
 * and starts the spell AI, and registers the events; DeActive undoes these. Every command (move,
 * attack, spell, buy, timers) goes through HeroAI_Static_func with the logic flag given at
 * construction.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class HeroAIController
{
    public static ViConstValue<int> Int32_AI_DetectorRange = new ViConstValue<int>("Int32_AI_DetectorRange", 15000);
    /// <summary>
    /// Health threshold in thousandths, compared with GetHPPer1000 in OnDmgedCallback. With the
    /// default 150, a hero at 140 of 1000 HP is below it and triggers a Reset.
    /// </summary>
    public static ViConstValue<int> Int32_AI_FleeHpPer = new ViConstValue<int>("Int32_AI_FleeHpPer", 150);
    private EventNode _emergeNode;
    private EventNode _vanishNode;
    private FreeDetector _detector;
    /// <summary>
    /// Units seen by the detector, split by IsFriend. OnEmerge fills them, OnVanish prunes them and
    /// endDetector clears them; each unit appears at most once.
    /// </summary>
    private List<GameUnit> _roundFriendObjs = new List<GameUnit>();
    private List<GameUnit> _roundEnemyObjs = new List<GameUnit>();
    //bot info
    public GameUnit myBaseBuilding;
    /// <summary>
    /// Filled by GetBaseBuilding when Active runs; they stay null before that and when no matching
    /// entity exists.
    /// </summary>
    public GameUnit enemyBaseBuilding;
    public GameUnit mySprintBuilding;

    EventNode _DeathEventNode;
    EventNode _RevivalEventNode;
    EventNode _PhysicsDmgedEventNode;
    EventNode _MagicDmgedEventNode;
    public List<GameUnit> roundFriendObjs { get { return _roundFriendObjs; } }
    public List<GameUnit> roundEnemyObjs { get { return _roundEnemyObjs; } }
    /// <summary>
    /// Read from the current space at each access, never cached.
    /// </summary>
    public RobotManager robotManager { get { return SpaceControllor.CurrentSpace.RobotManager; } }

    private GameUnit _focusTarget = null;

    public HeroAIController(GameUnit hero, bool logicFlag)
    {
        _self = hero;
        _logicFlag = logicFlag;
    }
    
    /// <summary>
    /// A target equal to the current focus is ignored; a null target clears focus.
    /// </summary>
    public void StartFocus(GameUnit target)
    {
        if (null == target)
        {
            EndFocus();
        }
        if (target == FocusTarget)
        {
            return;
        }
        FocusTarget = target;
    }

    public void EndFocus()
    {
        FocusTarget = null;
    }

    public GameUnit FocusTarget
    {
        set{ _focusTarget = value;}
        get{ return _focusTarget;}
    }

    private int _currentWay = 0;
    public int CurrentWay { get { return _currentWay; } set { _currentWay = value; } }
    private bool _logicFlag;
    private bool _active = false;
    private bool _controllerInited = false;
    private ViTimeNode1 _tickTimeNode = new ViTimeNode1();
    private HeroAIActionBase _currentAction;
    private GameUnit _self;

    public HeroSpellAI_Base heroSpellAI = null;


    public string CurrentActionStr()
    {
        if (null != _currentAction)
        {
            return _currentAction.GetPrintStr();
        }
        return string.Empty;
    }

	/// <summary>
	/// The as-cast gives null for other types, so subclasses of T also match.
	/// </summary>
	public bool IsCurrentAction<T>() where T:HeroAIActionBase
	{
		return null != _currentAction as T ;
	}
	
	/// <summary>
	/// Re-evaluates when the mask is zero, when nothing is running, or when the running action's
	/// mask shares a bit with the given one; otherwise the running action is left alone.
	/// </summary>
	public void Reset( int currentActionMask )
	{
		if( currentActionMask == 0 )
		{
			Reset(false);
		}
		
		if( null == _currentAction )
		{
			Reset(false);
			return;
        }
		
		if( ViMask32.HasAny(currentActionMask, _currentAction.mask) )
		{
			Reset(false);
		}
	}

	public void ResetState(ClientStateData kState)
	{
		Reset(false);
	}
	
	/// <summary>
	/// The list is in descending weight, so the first enabled action whose IsStateOK and
	/// Reset(lastMask) both pass wins. If the winner is the current action and bUpdateSame is
	/// false, the current action gets OnReset and false is returned. Otherwise the old action gets
	/// OnEnd before the winner's OnStart, and true is returned. If no action accepts, the
	/// still-valid current action keeps running and false is returned.
	/// </summary>
	public bool Reset( bool bUpdateSame = false )
	{
		HeroAIActionBase oldAction = _currentAction;

		// An action that has deactivated itself is dropped without OnEnd, unlike the state check
		// below.
		if (_currentAction != null && !_currentAction.isActive)
		{
			_currentAction = null;
			oldAction = null;
		}

		// The current action's state no longer holds, so it is ended here and then competes again
		// like any other entry.
		if ( oldAction != null && !oldAction.IsStateOK())
		{
			oldAction.OnEnd();
			oldAction = null;
			_currentAction = null;
		}
		int lastMask = int.MinValue;
		for ( int i = 0, imax = _actionList.Count; i < imax; ++i )
		{
			HeroAIActionBase action = _actionList[i];
			if( !action.EnableBot )
			{
				continue;
			}
			if( !action.IsStateOK() )
			{
				continue;
			}
			if ( action.Reset(lastMask) )
			{
				// bUpdateSame set to true restarts the same action with OnEnd and OnStart.
				if ( action != oldAction || bUpdateSame )
				{
					if ( oldAction != null )
					{
						oldAction.OnEnd();
					}
					_currentAction = action;
					action.OnStart();
					return true;
				}
				else
				{
					if ( oldAction != null )
					{
						oldAction.OnReset();
					}
					break;
				}
			}
		}
		
		return false;
	}

	/// <summary>
	/// Insertion order does not matter, since AddAction places each action by weight.
	/// </summary>
	private void AddDefaultActions()
	{
		this.AddAction<HeroAIAction_ErrState>();
		this.AddAction<HeroAIAction_DoNone>();
        this.AddAction<HeroAIAction_Dead>();
        this.AddAction<HeroAIAction_Patrol>();
		this.AddAction<HeroAIAction_Chase>();
		this.AddAction<HeroAIAction_Flee>();
	}
	
	/// <summary>
	/// The flag stops repeated Active calls from adding the defaults again.
	/// </summary>
	public bool Initialize ()
	{
		if( !_controllerInited )
		{
			AddDefaultActions();
			_controllerInited = true;
		}
		return true;
	}

    public delegate void OnActiveStateChange(bool active);

    public OnActiveStateChange onActiveStateChange;

	/// <summary>
	/// Order matters: the action list must exist before Reset, and the spell AI is created from the
	/// hero's info ID and started before the first action is chosen.
	/// </summary>
	public void Active()
	{
        _active = true;
		Initialize();
        GetBaseBuilding();
        heroSpellAI = GetHeroAI(self.Info.ID);
        heroSpellAI.Initialize(this);
        heroSpellAI.OnStart();
		Reset(false);
        AddSetEventRegister();
		
	}

    public void AddSetEventRegister()
    {
        // Death and revival both re-run Reset through OnEventCallback; both damage types go to
        // OnDmgedCallback.
        _DeathEventNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnEventCallback));
        _RevivalEventNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnEventCallback));
        self.EventHandler.Register((int)EntityEventID.DEAD, _DeathEventNode);
        self.EventHandler.Register((int)EntityEventID.ALIVE, _RevivalEventNode);

        _PhysicsDmgedEventNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDmgedCallback));
        _MagicDmgedEventNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDmgedCallback));
        self.EventHandler.Register((int)EntityEventID.DAMAGED_PHYSIC, _PhysicsDmgedEventNode);
        self.EventHandler.Register((int)EntityEventID.DAMAGED_MAGIC, _MagicDmgedEventNode);
    }

    public void DelSetEventRegister() 
    {
        _DestyoyEvent(ref _DeathEventNode);
        _DestyoyEvent(ref _RevivalEventNode);
        _DestyoyEvent(ref _PhysicsDmgedEventNode);
        _DestyoyEvent(ref _MagicDmgedEventNode);
    }

    /// <summary>
    /// Detaches and frees the node, then nulls the field through ref, so a second
    /// DelSetEventRegister does nothing.
    /// </summary>
    public void _DestyoyEvent(ref EventNode _EventNode)
    {
        if (_EventNode != null)
        {
            _EventNode.Detach();
            EventNodeMaker.DeAlloc(ref _EventNode);
            _EventNode = null;
        }
    }

    /// <summary>
    /// Unless the bot is already fleeing, a hit re-runs Reset in two cases: the attacker is a
    /// building or base with this hero in its attack range, or HP falls below Int32_AI_FleeHpPer
    /// thousandths.
    /// </summary>
    public void OnDmgedCallback(EventParam ep)
    {
        if (!IsCurrentAction<HeroAIAction_Flee>())
        {
            bool bFamBase = false;
            DmgedEventParam p = (DmgedEventParam)ep;
            GameUnit obj = EntityManage.Instance.GetEntity(p.EntityID);
            
            if (obj != null)
            {
                if (Spell_Static_func.IsBuildingOrBase(obj) && obj.InAttackRange(self))
                {
                    bFamBase = true;
                }
            }

            if ( !bFamBase && Spell_Static_func.GetHPPer1000(self) < (int)Int32_AI_FleeHpPer)
            {
                bFamBase = true;
            }

            if (bFamBase)
            {
                Reset(false);
            }
        }
    }

    public void OnEventCallback(EventParam ep)
    {
        Reset(false);
    }

    /// <summary>
    /// Builds the spell AI by reflection from the type GetHeroAIType returns; ids it does not list
    /// get its default type.
    /// </summary>
    public HeroSpellAI_Base GetHeroAI(int id)
    {
        Type type = HeroSpellAI_Base.GetHeroAIType(id);
        return (HeroSpellAI_Base)Activator.CreateInstance(type);
    }

    /// <summary>
    /// Every base outside this hero's faction counts as the enemy base; if several match, the last
    /// one enumerated wins.
    /// </summary>
    public void GetBaseBuilding()
    {
       
        foreach (EntityControllor bulidingEntityControllor in EntityManage.Instance.Bases)
        {
            if (bulidingEntityControllor.LogicEntity.Faction == this.self.Faction)
            {
                myBaseBuilding = bulidingEntityControllor.LogicEntity;
            }
            else
            {
                enemyBaseBuilding = bulidingEntityControllor.LogicEntity;
            }
        }
        foreach (KeyValuePair<int, EntityControllor> kv in EntityManage.Instance.AllEntity)
        {
            if (kv.Value == null) continue;
            GameUnit kObj = kv.Value.LogicEntity;
            // The own-faction crystal becomes mySprintBuilding, and again the last match wins.
            if (kObj.Type == (int)EntityType.E_Crystal && kObj.Faction == this.self.Faction)
            {
                mySprintBuilding = kObj;
            }
        }
    }

	public void initDetector()
	{
		// Detection radius is the physics attack probe distance plus the body radius.
		int range = self.Property.PhysicsAttackProbeDist + self.BodyRadius;
		_detector = DetectorCreator.GetDetector(range, 0, RalationMask.ALL_FRIEND | RalationMask.ALL_ENEMY, self, self.PosProvider);
									
		// The detector ticks at interval 100 on the logic or visual timer, matching the
		// controller's mode.
		if(_logicFlag)
		{
			_detector.Start(LogicTimer.Instance.Timer, 100);
		}
		else
		{
			_detector.Start(VisualTimer.Instance.Timer, 100);
		}
        _emergeNode = EventNodeMaker.Alloc(EventCallback.Make(OnEmerge));
        _vanishNode = EventNodeMaker.Alloc(EventCallback.Make(OnVanish));
		_detector.EventHandler.Register ( (int)ObserverEventID.EMERGE, _emergeNode);
		_detector.EventHandler.Register ( (int)ObserverEventID.VANISH, _vanishNode);
	}
	
	/// <summary>
	/// Precondition: initDetector has run, since the nodes and detector are used without null
	/// checks.
	/// </summary>
	public void endDetector()
	{
        _emergeNode.Detach();
		_vanishNode.Detach();
		_detector.Destroy();
		_roundFriendObjs.Clear();
		_roundEnemyObjs.Clear();
	}
	
	private void OnEmerge(EventParam param)
	{
		ViRefList2<ViObserverNode> emergeList = _detector.EmergeEntities;
		emergeList.BeginIterator ();
		bool needReset = false;
		while (!emergeList.IsEnd ()) 
		{
			ViRefNode2<ViObserverNode> emergeRefNode = emergeList.CurrentNode;
			// Advancing before the checks lets the continue statements move on instead of
			// revisiting the same node.
			emergeList.Next();
			
			GameUnit gameUnit = emergeRefNode.Data.Entity as GameUnit;
			if( gameUnit == null ) continue;
			if ( gameUnit == self ) continue;
			if ( self.IsFriend( gameUnit ) )
			{
				if( !_roundFriendObjs.Contains( gameUnit ) )
				{
					_roundFriendObjs.Add( gameUnit );	
				}
			}
			else
			{
				if( !_roundEnemyObjs.Contains( gameUnit ) )
				{
					_roundEnemyObjs.Add( gameUnit );	
					// Only a newly seen enemy forces a Reset; new friends are recorded silently.
					needReset = true;
				}
			}
		}
		if (needReset)
		{
			Reset(false);
		}
	}
	
	/// <summary>
	/// Vanished units are removed from whichever list holds them, and no Reset follows.
	/// </summary>
	private void OnVanish(EventParam param)
	{
		ViRefList2<ViObserverNode> vanishList = _detector.VanishEntities;
		vanishList.BeginIterator ();
		while (!vanishList.IsEnd ()) 
		{
			ViRefNode2<ViObserverNode> vanishRefNode = vanishList.CurrentNode;
			vanishList.Next ();
			
			GameUnit gameUnit = vanishRefNode.Data.Entity as GameUnit;
			if( gameUnit == null ) continue;
			
			if( _roundFriendObjs.Contains( (GameUnit)gameUnit ) )
			{
				_roundFriendObjs.Remove( (GameUnit)gameUnit );
			}
			else if( _roundEnemyObjs.Contains( (GameUnit)gameUnit ) )
			{
				_roundEnemyObjs.Remove( (GameUnit)gameUnit );
			}
		}
	}
	
	/// <summary>
	/// Returns at once when inactive, so repeated calls do nothing. Teardown order: event nodes,
	/// tick node, the current action's OnEnd, listeners told false, then the spell AI's OnEnd.
	/// </summary>
	public void DeActive()
	{
        if (!_active)
		{
			return;
		}
		
		_active = false;

        DelSetEventRegister();
		_tickTimeNode.Detach();
		if( _currentAction != null)
		{
			_currentAction.OnEnd();
			_currentAction = null;
		}

        if (onActiveStateChange != null)
        {
            onActiveStateChange(false);
        }

        if (heroSpellAI != null)
        {
            heroSpellAI.OnEnd();
            heroSpellAI = null;
        }
	}
	
	/// <summary>
	/// Returns the first match by is-check, so a subclass instance satisfies a request for its base
	/// type.
	/// </summary>
	public T GetAction<T>() where T : HeroAIActionBase
	{
		int iMax = _actionList.Count;
		for ( int i = 0; i < iMax; ++i )
		{
			HeroAIActionBase action = _actionList[i];
			if ( action is T ) 
			{
				return action as T;
			}
		}
		return null;
	}

	/// <summary>
	/// Kept in descending weight by OnActionWeightChange and SortActionList; Reset relies on this
	/// order.
	/// </summary>
	private List<HeroAIActionBase> _actionList = new List<HeroAIActionBase>();
	
	/// <summary>
	/// At most one instance per type: if GetAction finds one, it is returned instead of a new one.
	/// </summary>
	public T AddAction<T> () where T : HeroAIActionBase, new ()
	{
		T action = this.GetAction<T>();
		if( action != null )
		{
			return action;
		}
		
		action = new T();
		action.Initialize( this );
		
		OnActionWeightChange( action );
		
		return action;
	}
	
	public bool RemoveAction<T> () where T : HeroAIActionBase
	{
		HeroAIActionBase action = this.GetAction<T>();
		if( action == null )
		{
			return false;
		}
		
		_actionList.Remove( action );
		SortActionList();
		
		return true;
	}

	/// <summary>
	/// The comparator returns big minus small, giving descending weight; List.Sort is not stable,
	/// so equal weights may swap.
	/// </summary>
	private void SortActionList ()
	{
		_actionList.Sort
		( 
			delegate(HeroAIActionBase small, HeroAIActionBase big)
			{
				return big.weight - small.weight;
			}
		);
	}
	
	/// <summary>
	/// Inserts the action before the first entry whose weight is not above its own, so it goes
	/// ahead of equals. Example: weights 50, 30, 10 plus a new 30 gives 50, new 30, 30, 10.
	/// </summary>
	private void OnActionWeightChange ( HeroAIActionBase action )
	{
		_actionList.Remove( action );
		bool bIsInserted = false;
		int iMax = _actionList.Count;
		for ( int i = 0; i < iMax; ++i )
		{
			HeroAIActionBase tmpAction = _actionList[i];
			if( action.weight >= tmpAction.weight )
			{
				bIsInserted = true;
				_actionList.Insert(i,action);
				break;
			}
		}
		
		if( !bIsInserted )
		{
			_actionList.Add(action);
		}
	}
	
	private void OnActionEnableChange ( HeroAIActionBase action )
	{

	}
	
	/// <summary>
	/// These wrappers pass this controller's isLogic, so actions never choose the path themselves.
	/// </summary>
	public void SetTime( ViTimeNode1 node, int deltaTime, ViTimeNode1.Callback dele )
	{
		HeroAI_Static_func.SetTime( node, deltaTime, dele, isLogic );
	}

	public void MoveTo(int iDir)
	{
		HeroAI_Static_func.MoveTo(self,iDir,isLogic);
	}
	
	public void StopMove()
	{
		HeroAI_Static_func.StopMove(self,isLogic);
	}
	
	public int RandomValue(int min,int max)
	{
		return HeroAI_Static_func.RandomValue(min,max,isLogic);
	}
	
	public void DoAttack(GameUnit target)
	{
		HeroAI_Static_func.DoAttack(self,target,isLogic);
	}

	public void DoSpell (short index)
	{
		HeroAI_Static_func.DoSpell(self,index,isLogic);
	}
	
	public void DoSpell (short index, int angle)
	{
		HeroAI_Static_func.DoSpell(self,index,angle,isLogic);
	}

	public void DoSpell(short index, int x, int z)
	{
		HeroAI_Static_func.DoSpell(self,index,x,z,isLogic);
	}

	public void DoSpell(short index, GameUnit target)
	{
		HeroAI_Static_func.DoSpell(self,index,target,isLogic);
	}
	
	public void BuyItem(int itemID)
	{
		HeroAI_Static_func.BuyItem(self, itemID, isLogic);
	}
	
	public bool isActive
	{
		get{ return _active; }
	}
	
	public bool isLogic
	{
		get{ return _logicFlag; }
	}
	
	public GameUnit self
	{
		get{ return _self; }
	}
	
}
