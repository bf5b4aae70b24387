/*
 * Runs a beginner battle space on top of the visual space controller. It places robots, player
 * detectors and navigation blocks. When the space is entered it hooks the local player's level, HP
 * and MP notifiers, plus the damage, death and turret events. The hooks call protected virtual
 * methods that are empty here except the HP handler, so subclasses supply the scripted behaviour.
 * CreateSpace preloads the UI before the base builds the space, OnEnterSpace registers every node,
 * and Destroy releases those nodes, notifiers and block objects before handing off to the base.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//新手用的战斗场景
public class AmateurSpaceControllor : VisualSpaceControllor
{
	/// <summary>
	/// First hero index given to summoned robots; CreateRobot registers robots from here upward,
	/// and AddRobotAI expects one of those indices.
	/// </summary>
	public const int ROBOT_START_INDEX = 10;

	private Int32PropertyNotifier _notifierLevel;
	private Int32PropertyNotifier _notifierHP;
	private Int32PropertyNotifier _notifierMP;

	private EventNode _dmgedNode;
	private EventNode _deathNode;
	private EventNode[] _emergeTurretEventNodes;
	private EventNode[] _destroyTurretEventNodes;

	/// <summary>
	/// Advances by one per CreateRobot call, so the first robot gets index 10, the second 11, and
	/// so on.
	/// </summary>
	private int _robotIndex = ROBOT_START_INDEX;	//用于统计召唤出的robot的index

	/// <summary>
	/// Holds every block mesh made by AddRectBlock so DelRectBlock and Destroy can destroy them.
	/// </summary>
	private List<GameObject> _blockGameObjects = new List<GameObject>();

	public AmateurSpaceControllor() : base()
	{
	}

	public GameUnit PlayerLogic
	{
		get { return PlayerController.Instance.Player; }
	}

	/// <summary>
	/// 召唤机器人
	/// </summary>
	public void CreateRobot(int entityID, int fac)
	{
		// For any faction other than 1 or 2 the robot spawns at the origin, because pos keeps its
		// default value.
		ViInt3 pos = new ViInt3();
		if (fac == 1)	//红色方
		{
			pos = new ViInt3(-34000, 0, -34000);
		}
		if (fac == 2)	//蓝色方
		{
			pos = new ViInt3(34000, 0, 34000);
		}
		var entity = EntityManage.Instance.CreateEntity(0, pos, 0, entityID, fac, true, null);
		// The robot is registered under the counter value before the increment, so the caller must
		// pass that same value to AddRobotAI.
		EntityManage.Instance.AddHero(_robotIndex, entity);
		_robotIndex++;
	}

	/// <summary>
	/// 创建robot的AI
	/// </summary>
	/// <param name="robotIndex"></param>
	public void AddRobotAI(int robotIndex)
	{
		// robotIndex must be one registered by CreateRobot; the AI is given path 0 and started at
		// once.
		GameUnit logicEntity = EntityManage.Instance.GetHero(robotIndex);
		AIControl aiControl = AISystem.Instance.CreateAI(logicEntity);
		aiControl.SetPath(0);
		aiControl.Start();
	}

	/// <summary>
	/// 激活Npc出生控制器
	/// </summary>
	public void ActiveNpcBirthController()
	{
		_npcBirthControllorMgr.Active();
	}

	/// <summary>
	/// 建立一个玩家探测器
	/// </summary>
	public FreeDetector CreatePlayerDetector(ViInt3 pos, int radius, EventNode onEnter, EventNode onExit = null)
	{
		FreeDetector detector = new FreeDetector();
		ViSpace space = SpaceControllor.CurrentSpace.GameSpace;
		// The detection area is a circle of the given radius around a fixed point, not around the
		// player.
		ViAreaInterface area = new ViRoundArea(new ViSimpleProvider<ViInt3>(pos), radius, 0);
		detector.Init(space, area);
		detector.SetRefEntity(PlayerLogic);
		detector.SetDir(PlayerLogic.Yaw);
		// With the SELF mask, only the player itself triggers the enter and exit events.
		detector.SetEntityMask(RalationMask.SELF);
		if (onEnter != null)
		{
			detector.EventHandler.Register((int)DetectorEventDef.ON_ENTER, onEnter);
		}
		if (onExit != null)
		{
			detector.EventHandler.Register((int)DetectorEventDef.ON_EXIT, onExit);
		}
		// The detector polls on the logic timer with a period of 100, and the caller owns the
		// returned detector.
		detector.Start(LogicTimer.Instance.Timer, 100);
		return detector;
	}

	/// <summary>
	/// 获取所有的炮台
	/// </summary>
	/// <returns></returns>
	public List<EntityControllor> GetTurrets()
	{
		return EntityManage.Instance.Buildings;
	}

	/// <summary>
	/// 设置玩家的位置
	/// </summary>
	protected void SetPlayerPosition(int x, int z)
	{
		PlayerController.Instance.EntityControllor.SetPosition(new ViInt3(x, 0, z));
	}

	/// <summary>
	/// 添加一个矩形的阻挡区域
	/// </summary>
	/// <param name="objName">标示的名字，如果为null则默认为DefaultBlock</param>
	/// <param name="x"></param>
	/// <param name="z"></param>
	/// <param name="halfWidth"></param>
	/// <param name="angle"></param>
	public void AddRectBlock(string objName, int x, int z, int halfWidth, int angle)
	{
		// The third size argument is fixed at 600 while halfWidth is supplied, so only that extent
		// of the rectangle varies per call.
		ViRectArea area = new ViRectArea(x, z, 600, halfWidth, 0);
		area.SetAngle(angle);
		VisualSpaceControllor curSpace = SpaceControllor.CurrentSpace as VisualSpaceControllor;
		// The area is added to navigation first, then a mesh is built from the same area so the
		// visible object matches the blocked region.
		curSpace.Navigator.AddBlock(area);
		GameObject go = curSpace.Navigator.CreatRectMesh(area);
		if (string.IsNullOrEmpty(objName))
		{
			go.name = "DefaultBlock";
		}
		else
		{
			go.name = objName;
		}
		_blockGameObjects.Add(go);
	}

	/// <summary>
	/// 删除指定的阻挡区域
	/// </summary>
	/// <param name="objName"></param>
	public void DelRectBlock(string objName)
	{
		// Destroyed objects are removed from the list after the loop.
		foreach (GameObject go in _blockGameObjects)
		{
			// Names need not be unique, so every block with this name is destroyed, including all
			// unnamed "DefaultBlock" entries when that name is passed.
			if (go.name == objName)
			{
				UnityEngine.Object.Destroy(go);
			}
		}
		_blockGameObjects.RemoveAll(b => b.name == objName);
	}

	public override void CreateSpace(GameInitData data)
	{
		// The UI is preloaded before the base builds the space; Destroy unloads it again.
		AmateurManager.Instance.PreloadUI();
		base.CreateSpace(data);
	}

	protected override void OnEnterSpace()
	{
		SetPlayerProperty(PlayerLogic);
		ViewControllerManager.ViewGameManager.GetViewController<OperateMoveViewController>().Open();	//摇杆显示

		GameUnit player = EntityManage.Instance.Player.LogicEntity;
		// Each notifier is kept in a field so Destroy can release it.
		_notifierLevel = new Int32PropertyNotifier(false, OnNotifierLevel);
		player.Property._level.Register(_notifierLevel);
		_notifierHP = new Int32PropertyNotifier(false, OnNotifierHP);
		player.Property._hp.Register(_notifierHP);
		_notifierMP = new Int32PropertyNotifier(false, OnNotifierMP);
		player.Property._mp.Register(_notifierMP);

		_dmgedNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnPlayerDamaged));
		player.EventHandler.Register((int)EntityEventDef.DMGED, _dmgedNode);
		_deathNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnPlayerDead));
		player.EventHandler.Register((int)EntityEventDef.DESTROYED, _deathNode);

		List<EntityControllor> towerList = GetTurrets();
		// There is one emerge node and one destroy node per turret, indexed like the turret list,
		// so Destroy can release each one.
		_emergeTurretEventNodes = new EventNode[towerList.Count];
		_destroyTurretEventNodes = new EventNode[towerList.Count];
		for (int i = 0; i < towerList.Count; i++)
		{
			_emergeTurretEventNodes[i] = EventNodeMaker.Alloc(
				AsyncEventCallbackEx.Make(OnEmergeTurret));
			_destroyTurretEventNodes[i] = EventNodeMaker.Alloc(
				AsyncEventCallbackEx.Make(OnDestroyTurret));

			// Emergence fires when something enters the turret's view detector, not when the
			// turret is created.
			towerList[i].LogicEntity.ViewDetector.EventHandler.Register(
				(int)DetectorEventDef.ON_ENTER, _emergeTurretEventNodes[i]);
			towerList[i].LogicEntity.EventHandler.Register((int)EntityEventDef.DESTROYED, _destroyTurretEventNodes[i]);
		}
	}

	private void OnPlayerDamaged(EventParam param)
	{
		DmgedEventParam dmgedParam = param as DmgedEventParam;
		// Resolves the damaged entity from the event's ID and forwards it to the overridable
		// overload.
		GameUnit player = EntityManage.Instance.GetEntity(dmgedParam.EntityID);
		OnPlayerDamaged(player);
	}

	protected virtual void OnEmergeTurret(EventParam param)
	{
	}

	protected virtual void OnDestroyTurret(EventParam param)
	{
	}

	protected virtual void OnPlayerDamaged(GameUnit unit)
	{
	}

	protected virtual void OnPlayerDead(EventParam param)
	{
	}

	protected virtual void SetPlayerProperty(GameUnit player)
	{
	}

	protected virtual void OnNotifierHP(int param0, int param1)
	{
		// Sets HP recovery by band on the second argument. With MaxHP 900000, half is 450000 and
		// two thirds is 599999. A value of 300000 gives 50000, 500000 gives 25000, and 700000
		// gives 12000.
		int maxHP = PlayerLogic.Property.MaxHP;
		int half = maxHP / 2;
		int two_three_th = (int)(maxHP * 0.666666f);
		if (param1 < half)
		{
			PlayerLogic.SetProperty(EntityPropertyDef.HPRecoverValue, 50000);
		}
		else if (param1 < two_three_th)
		{
			PlayerLogic.SetProperty(EntityPropertyDef.HPRecoverValue, 25000);
		}
		else
		{
			PlayerLogic.SetProperty(EntityPropertyDef.HPRecoverValue, 12000);
		}
	}

	protected virtual void OnNotifierMP(int param0, int param1)
	{
	}

	protected virtual void OnNotifierLevel(int param0, int param1)
	{
	}

	public override void Destroy()
	{
		AmateurManager.Instance.UnloadUI();
		// These nodes and notifiers are assigned only in OnEnterSpace, so Destroy expects that
		// method to have run first.
		_dmgedNode.Destroy();
		_deathNode.Destroy();
		foreach (EventNode node in _emergeTurretEventNodes)
		{
			node.Destroy();
		}
		foreach (EventNode node in _destroyTurretEventNodes)
		{
			node.Destroy();
		}
		_notifierHP.Destroy();
		_notifierLevel.Destroy();
		_notifierMP.Destroy();
		foreach (GameObject go in _blockGameObjects)
		{
			UnityEngine.Object.Destroy(go);
		}
		// The base is destroyed last, after every hook into entities and every block object has
		// been released.
		base.Destroy();
	}
}
