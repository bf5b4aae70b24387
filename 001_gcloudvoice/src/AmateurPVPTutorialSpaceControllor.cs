/*
 * Runs a PvP tutorial space. On creation it loads a level sound bank and starts loading a map
 * arrow prefab, and loading counts as complete only once the bank reports loaded. On entry it
 * spawns nine robots through CreateRobot, adds one rectangular block and checks the
 * newbiePvPTalent trigger. When logic starts it sets up six position detectors in three pairs; the
 * first detector of a pair to fire checks its tutorial trigger and detaches both detectors of that
 * pair. Destroyed turret IDs are collected so that the fall of a listed turret checks
 * onDestroyAllTurret.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class AmateurPVPTutorialSpaceControllor : AmateurSpaceControllor
{
	private const string Bank_PVPLevel = "Voice_NewbiePVPTalent";
	BankHandle levelBankHandle;
	private GameObject _mapArrow;
	/// <summary>
	/// Turret IDs reported destroyed, emptied each time IsOneLineTurretDestroyed succeeds.
	/// </summary>
	List<int> destroyedTurret = new List<int>();
	/// <summary>
	/// Slots 0 and 1 are filled by CreateGrassCautionDetector, and slots 2 to 5 by
	/// CreateNearTurretDetector; _enterNode keeps the matching callback node for each slot.
	/// </summary>
	FreeDetector[] _detector = new FreeDetector[6];
	EventNode[] _enterNode = new EventNode[6];
	/// <summary>
	/// Holds the map arrow request until its callback ends it and clears the list.
	/// </summary>
	private ResourceRequestList _infoResourceObjectList = new ResourceRequestList();

	

	public AmateurPVPTutorialSpaceControllor()
	{
	}

	public override void Destroy()
	{
		GameObject.Destroy(_mapArrow);
		base.Destroy();
	}
	public override void CreateObjects()
	{
		base.CreateObjects();
		levelBankHandle = SoundManager.instance.LoadBank(Bank_PVPLevel, BankType.Level);
		CreateMapArrow();
	}
	protected override bool IsLoadCompleted()
	{
		bool isLevelAudioLoaded = false;

		if (levelBankHandle.IsLoaded)
		{
			isLevelAudioLoaded = true;
		}

		// CreateObjects must run first, since it assigns levelBankHandle; both the base conditions
		// and the level bank must be done.
		return base.IsLoadCompleted() && isLevelAudioLoaded;
	}
	protected override void OnEnterSpace()
	{
		base.OnEnterSpace();
		CreateRobot(10070, 1);
		CreateRobot(10040, 1);
		CreateRobot(10030, 1);
		CreateRobot(10020, 1);

		CreateRobot(10070, 2);
		CreateRobot(10040, 2);
		CreateRobot(10030, 2);
		CreateRobot(10020, 2);
		CreateRobot(10010, 2);

		AddRectBlock(null, -17580, -17580, 2000, 45);
		AmateurManager.Instance.CheckTriggerTime(AmateurTriggerTimeType.newbiePvPTalent);
	}

	public override void OnLogicStart()
	{
		base.OnLogicStart();
		CreateGrassCautionDetector();
		CreateNearTurretDetector();
	}

	/// <summary>
	/// If 80021 falls first, the trigger fires and the list is cleared, so a later fall of 80022
	/// checks onDestroyAllTurret a second time.
	/// </summary>
	protected override void OnDestroyTurret(EventParam param)
	{
		DeathEventParam p = param as DeathEventParam;
		Debug.LogError(p.Self.Info.ID + "防御塔被干掉了");
		destroyedTurret.Add(p.Self.Info.ID);

		if (IsOneLineTurretDestroyed())
		{
			Debug.LogError("一条线上的防御塔都被干掉了");
			AmateurManager.Instance.CheckTriggerTime(AmateurTriggerTimeType.onDestroyAllTurret);
			destroyedTurret.Clear();
		}
	}

	public void EnableRobotAI()
	{
		for (int i = 10; i < 19; i++)
		{
			AddRobotAI(i);
		}
	}
	bool IsOneLineTurretDestroyed()
	{
		return destroyedTurret.Contains(80021) || destroyedTurret.Contains(80022);
	}

	/// <summary>
	/// Only logs the attacker and whether it is a building or a base; no game state changes.
	/// </summary>
	protected override void OnPlayerDamaged(GameUnit unit)
	{
		Debug.LogError(unit.Info.ID + "攻击了你");
		if (unit.IsBuilding())
		{
			UnityEngine.Debug.Log("防御塔打了你");
		}
		if (unit.IsBase())
		{
			UnityEngine.Debug.Log("基地攻击了你");
		}
	}
	protected override void OnPlayerDead(EventParam param)
	{
		Debug.LogError("你挂了");
	}

	protected override void OnNotifierHP(int param0, int param1)
	{
		base.OnNotifierHP(param0, param1);
		if (param1 < PlayerLogic.Property.MaxHP / 2)
		{
		}
	}

	/// <summary>
	/// The prefab loads asynchronously, so _mapArrow stays null until OnMapArrowLoadedCallback
	/// instantiates it.
	/// </summary>
	public void CreateMapArrow()
	{
		ResourceRequest<GameObject> infoTask = new ResourceRequest<GameObject>();
		infoTask.Start("uiresource/prefabs/sceneprefabs", "maparrow1", true, OnMapArrowLoadedCallback, UnityAssisstant.GROUP_PRO);
		_infoResourceObjectList.Attach(infoTask);
	}
	private void OnMapArrowLoadedCallback(ResourceRequestInterface request)
	{
		ResourceRequest<GameObject> task = request as ResourceRequest<GameObject>;
		_mapArrow = GameObject.Instantiate(task.TObject);
		request.End();
		_infoResourceObjectList.Clear();
	}

	void CreateNearTurretDetector()
	{
		// Enemy pair, slots 2 and 3: radius 7000 around two positions, both using
		// OnPlayerNearEnemyTurret.
		_enterNode[2] = EventNodeMaker.Alloc(EventCallback.Make(OnPlayerNearEnemyTurret));
		_detector[2] = CreatePlayerDetector(new ViInt3(-1140, 0, 26080), 7000, _enterNode[2]);
		_enterNode[3] = EventNodeMaker.Alloc(EventCallback.Make(OnPlayerNearEnemyTurret));
		_detector[3] = CreatePlayerDetector(new ViInt3(26130, 0, -1120), 7000, _enterNode[3]);


		// The outer player turret pair, slots 4 and 5, uses a smaller radius of 5000.
		_enterNode[4] = EventNodeMaker.Alloc(EventCallback.Make(OnPlayerNearOutmostPlayerTurret));
		_detector[4] = CreatePlayerDetector(new ViInt3(1280, 0, -26130), 5000, _enterNode[4]);
		_enterNode[5] = EventNodeMaker.Alloc(EventCallback.Make(OnPlayerNearOutmostPlayerTurret));
		_detector[5] = CreatePlayerDetector(new ViInt3(-26240, 0, 1400), 5000, _enterNode[5]);

	}

	void OnPlayerNearEnemyTurret(EventParam param)
	{
		Debug.LogError("靠近敌方防御塔");
		AmateurManager.Instance.CheckTriggerTime(AmateurTriggerTimeType.onEnterEnemyTurretCaution);

		// Detaching both slots makes this trigger fire once, whichever of the two positions the
		// player reaches first.
		for (int i = 2; i < 4; i++)
		{
			_detector[i].Detach();
			_enterNode[i].Detach();
		}
	}

	void OnPlayerNearOutmostPlayerTurret(EventParam param)
	{
		Debug.LogError("靠近我方防御塔");
		AmateurManager.Instance.CheckTriggerTime(AmateurTriggerTimeType.onEnterOutmostPlayerTurret);

		for (int i = 4; i < 6; i++)
		{
			_detector[i].Detach();
			_enterNode[i].Detach();
		}
	}



	void CreateGrassCautionDetector()
	{
		_enterNode[0] = EventNodeMaker.Alloc(EventCallback.Make(OnPlayerEmergeGrass));
		_detector[0] = CreatePlayerDetector(new ViInt3(-10000, 0, -30000), 5000, _enterNode[0]);

		_enterNode[1] = EventNodeMaker.Alloc(EventCallback.Make(OnPlayerEmergeGrass));
		_detector[1] = CreatePlayerDetector(new ViInt3(-30000, 0, -10000), 5000, _enterNode[1]);
	}

	void OnPlayerEmergeGrass(EventParam param)
	{
		Debug.LogError("进入草丛");
		AmateurManager.Instance.CheckTriggerTime(AmateurTriggerTimeType.onEnterGrassCaution);
		for (int i = 0; i < 2; i++)
		{
			_detector[i].Detach();
			_enterNode[i].Detach();
		}
	}
}
