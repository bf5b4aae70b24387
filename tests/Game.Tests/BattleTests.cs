using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules the battle's jobs (23, 26-28) rest on, on space 1 as a match builds it (BattleWorld); the jobs themselves,
// from the program's start through a user's input: BattleJobTests below; the battle's windows: GameViewTests.
public class BattleTests : GameTest
{
    readonly Player _player;

    // The program's start to the login window (the shipped tables loaded), a logged-in player, and the enemy hero's
    // seat a few steps from the player's (the map has it at its far corner).
    public BattleTests()
    {
        StartTestSupport.Login();
        NetManager.Instance.Init(10);   // the links the login button sets up
        _player = BattleWorld.Player();
        BattleWorld.Seat(2, 20000, 20000);
    }

    public override void Dispose()
    {
        BattleWorld.End();
        _player.PreEnd();
        base.Dispose();
    }

    // The spell and death rules of the battle (job 23): on the map of the config data, two units of opposing factions
    // move, one casts its spell on the other, whose HP drops by the spell's data (300), and at 0 HP the unit enters its
    // death state and its HP bar goes. Killed away from its seat, it revives there (after its revive time) with its bar
    // and its view there too, as its body never took the collide physics (its detectors follow its body's position).
    [Fact]
    public void UnitsMoveCastDieAndReviveSeeingFromTheirSeat()
    {
        BattleWorld.Start();
        GameUnit a = EntityManage.Instance.GetHero(1), b = EntityManage.Instance.GetHero(2);
        Assert.True(a.IsEnemy(b));
        a.Move(new ViInt3(12000, 0, 12000));
        b.Move(new ViInt3(16000, 0, 16000));
        BattleWorld.Logic(40);
        Assert.Equal(new ViInt3(12000, 0, 12000), a.Position);
        Assert.Equal(new ViInt3(16000, 0, 16000), b.Position);

        BattleWorld.Cast(a, b, 2);
        Assert.Equal(700, b.Property.HP);
        for (int i = 0; i < 3; ++i)
        {
            Assert.False(b.IsDead());
            BattleWorld.Cast(a, b, 2);
        }
        Assert.Equal(0, b.Property.HP);
        Assert.True(b.IsDead());
        Assert.Equal(GameUnitState.STATE_TO_DEATH, b.FSMState);
        Assert.Single(GlobalGameObject.Instance.UIEnityNameRoot.GetComponentsInChildren<UIHeroHpBar>());

        BattleWorld.Logic(60);
        Assert.False(b.IsDead());
        Assert.Equal(2, GlobalGameObject.Instance.UIEnityNameRoot.GetComponentsInChildren<UIHeroHpBar>().Length);
        Assert.Equal(new ViInt3(20000, 0, 20000), b.Position);
        Assert.Equal(b.Position, b.ViewDetector.Area.Position);
    }

    // The aura rule (job 23): an aura spell (VALUE_MOD on the move speed) slows the enemy hero by its data and lets go
    // when its time is up.
    [Fact]
    public void SlowAuraHoldsForItsTime()
    {
        BattleWorld.Start();
        GameUnit a = EntityManage.Instance.GetHero(1), b = EntityManage.Instance.GetHero(2);
        a.Move(new ViInt3(15000, 0, 15000));
        BattleWorld.Logic(40);
        BattleWorld.Cast(a, b, 2, 1);
        Assert.Equal(3000, b.Property.MoveSpeed);
        Assert.Equal(3000, b.MoveSpeed);
        BattleWorld.Logic(12);
        Assert.Equal(5000, b.Property.MoveSpeed);
    }

    // The spell visuals' rule (job 23): a visual's empty (null) proc entry is skipped, so the cast that plays the
    // visual on its caster still hits, and the visual started at a place starts too; so do the skill visuals.
    [Fact]
    public void ASpellVisualSkipsANullProc()
    {
        BattleWorld.Start();
        GameUnit a = EntityManage.Instance.GetHero(1), b = EntityManage.Instance.GetHero(2);
        VisualSpellStruct strike = ViSealedDB<VisualSpellStruct>.Data(110);
        strike.Proc[0] = null;
        a.Move(new ViInt3(15000, 0, 15000));
        BattleWorld.Logic(40);
        BattleWorld.Cast(a, b, 2);
        Assert.Equal(700, b.Property.HP);
        Assert.NotNull(VisualEffectManager.CreateSpellEffect(strike, new ViSimpleProvider<ViInt3>(b.Position), 1000));
        ViSealedDB<VisualSkillStruct>.Data(110).Proc[0] = null;
        Assert.NotNull(a.EntityControllor.CreateSkillEffect(110, b));
        Assert.NotNull(a.EntityControllor.CreateSkillEffect(110, b.Position));
        Assert.NotNull(a.EntityControllor.CreateSkillEffect(110, b.Position, 90));
    }

    // The statistics' rule (job 23): a boss on the field when the battle starts (as the map's NPCs are) counts, at its
    // death, for the side that killed it.
    [Fact]
    public void ABossKillCountsForTheKillersSide()
    {
        BattleWorld.Game().OnReady();
        TestSetup.Until(() => PlayerController.Instance.EntityControllor != null, () => BattleWorld.Frame(33));
        GameUnit boss = EntityManage.Instance.CreateEntity((int)UnitNature.BOSS, new ViInt3(16000, 0, 16000), 0, 102, 2).LogicEntity;
        SpaceControllor.CurrentSpace.OnLogicStart();
        GameUnit a = EntityManage.Instance.GetHero(1);
        a.Move(new ViInt3(15000, 0, 15000));
        BattleWorld.Logic(40);
        BattleWorld.Cast(a, boss, 2);
        Assert.True(boss.IsDead());
        Assert.Equal(1, SpaceControllor.CurrentSpace.GameStatics.KillBossCount1);
    }

    // A passive's handle (BingNv's, started on the Knight as ResetPassivitySkills starts one): its tick waits its span
    // (1000 ms by default), not the next frame, and adds 1000 to the MP recovery, which its end takes back; a handle
    // ended before its tick gets none.
    [Fact]
    public void APassivesTickWaitsItsSpanAndItsEndUndoesIt()
    {
        BattleWorld.Start();
        GameUnit a = EntityManage.Instance.GetHero(1);
        int regen = a.Property.MPRecoverValue;
        SpellHandleInterface passive = Handle<SpellHandle_BingNv_BD>(a, 0);
        BattleWorld.Logic(2);
        Assert.Equal(regen, a.Property.MPRecoverValue);
        BattleWorld.Logic(10);
        Assert.Equal(regen + 1000, a.Property.MPRecoverValue);
        passive.End();
        Assert.Equal(regen, a.Property.MPRecoverValue);
        Handle<SpellHandle_BingNv_BD>(a, 0).End();
        BattleWorld.Logic(20);
        Assert.Equal(regen, a.Property.MPRecoverValue);
    }

    // YaSeWang's guard (its handle on the slow spell aimed at its caster) puts the spell's aura on each ally it
    // shields; ended before its time, it takes the auras off with the shields.
    [Fact]
    public void TheGuardsEndTakesOffItsAuras()
    {
        BattleWorld.Start();
        GameUnit a = EntityManage.Instance.GetHero(1);
        a.GetSlot(1).Info.Effect[0].Selector.TargetMask.Value = (int)SpellSelectRalationMask.THIS_SELF;
        SpellHandleInterface guard = Handle<SpellHandle_YaSeWang_WangZheShouHu>(a, 1);
        Assert.Equal(3000, a.Property.MoveSpeed);
        guard.End();
        Assert.Equal(5000, a.Property.MoveSpeed);
    }

    // An ally immune to the guard's aura gets the shield alone, which a blow as big as it breaks (the next blow hurts).
    [Fact]
    public void TheGuardOfAnAllyImmuneToItsAuraBreaks()
    {
        BattleWorld.Start();
        GameUnit a = EntityManage.Instance.GetHero(1), b = EntityManage.Instance.GetHero(2);
        SpellStruct slow = a.GetSlot(1).Info;
        slow.Effect[0].Selector.TargetMask.Value = (int)SpellSelectRalationMask.THIS_SELF;
        a.AddImmunity((int)slow.Effect[0].AuraInfo[0].PData.Type);
        Handle<SpellHandle_YaSeWang_WangZheShouHu>(a, 1);
        a.DoMagicDamage(new DamageStruct(b.ID, 0, 10000, DmgType.Magic), null);
        a.DoMagicDamage(new DamageStruct(b.ID, 0, 300, DmgType.Magic), null);
        Assert.Equal(700, a.Property.HP);
    }

    // A spell handle of type T on a slot of the caster, aimed at the caster, started.
    static SpellHandleInterface Handle<T>(GameUnit caster, int slot) where T : SpellHandleInterface, new()
    {
        ApplyTarget self = new ApplyTarget();
        self.Init(caster);
        SpellHandleInterface handle = new T();
        handle.Init(caster.GetSlot(slot), caster, self);
        handle.Start();
        return handle;
    }

    // The camera rule (job 27): the camera rig follows the player's hero (CursorCamera on its visual position) at the
    // camera distance.
    [Fact]
    public void CameraFollowsThePlayer()
    {
        BattleWorld.Start();
        GameUnit hero = PlayerController.Instance.Player;
        Transform rig = CameraController.Instance.Camera.transform.parent;
        BattleWorld.Frame(100);
        Assert.Equal(new Vector3(5f, 0f, 5f + 1f - 7.5f), rig.position);
        hero.Move(new ViInt3(9000, 0, 5000));
        for (int i = 0; i < 10; ++i)
        {
            BattleWorld.Logic(1);
            BattleWorld.Frame(100);
        }
        Assert.Equal(9000, hero.Position.x);
        Assert.InRange(rig.position.x, 8.5f, 9f);
        Assert.Equal(5f + 1f - 7.5f, rig.position.z);
    }

    // The fog's rules (job 26): the fog of war of the player's side shows what its hero sees, not what stands behind a
    // wall or out of view range, and the enemy hero is seen only once it comes into view. The hero stands west of the
    // map's rock at x 26-30, z 12-16; the enemy at its far corner.
    [Fact]
    public void FogShowsWhatTheSideSees()
    {
        BattleWorld.Seat(1, 23000, 14000);
        BattleWorld.Seat(2, 35000, 35000);
        BattleWorld.Start();
        GameUnit enemy = EntityManage.Instance.GetHero(2);
        BattleWorld.Logic(1);
        BattleWorld.Frame(100);
        byte[] fog = FOWSystem.instance.Visible;
        Assert.Equal(255, fog[14 * 40 + 23]);
        Assert.Equal(255, fog[20 * 40 + 23]);
        Assert.Equal(0, fog[14 * 40 + 32]);
        Assert.Equal(0, fog[35 * 40 + 35]);
        Assert.False(enemy.IsViewed(1));
        enemy.Move(new ViInt3(23000, 0, 21000));
        BattleWorld.Logic(40);
        Assert.True(enemy.IsViewed(1));
    }

    // The robot's attack branch (job 28): a computer player's hero (RobotManager's HeroAIController on a robot seat:
    // the Mage) chases the enemy hero that comes onto its half of the map, into its probe range, and attacks it.
    [Fact]
    public void RobotHeroChasesAndAttacks()
    {
        BattleWorld.Start(true);
        GameUnit hero = EntityManage.Instance.GetHero(1), robot = EntityManage.Instance.GetHero(2);
        hero.Move(new ViInt3(24000, 0, 24000));
        BattleWorld.Logic(80);
        Assert.Equal(GameUnitState.STATE_ATTACK_ENTITY, robot.FSMState);
        Assert.True(robot.InAttackRange(hero));
        Assert.True(hero.Property.HP < 1000);
    }

    // The unit AI's front-building check (AI_Hero_AI's branch with no friendly soldier): the enemy tower on the hero's
    // path is in front while the hero faces it, and not once the hero turns its back to it.
    [Fact]
    public void TheUnitAISeesTheEnemyTowerInFrontOnlyWhenFacingIt()
    {
        BattleWorld.Start();
        GameUnit hero = EntityManage.Instance.GetHero(1);
        GameUnit tower = EntityManage.Instance.Buildings.Select(b => b.LogicEntity).First(b => b.IsEnemy(hero));
        AIControl ai = AISystem.Instance.CreateAI(hero);
        ai.EntityAgent.Date.PathlBuilding.Add(tower);
        BTP_IsInFront front = new BTP_IsInFront();
        front.Activate(ai.EntityAgent);
        hero.SetYaw(ViGeographicObject.AngleInt(hero.Position, tower.Position));
        Assert.True(front.Check());
        hero.SetYaw(hero.Yaw + 180);
        Assert.False(front.Check());
    }

    // The damage rule: a physics blow passes DefBase / (DefBase + defence) of its value, the attacker's penetration
    // lowers that defence, and magic and holy blows ignore physics defence.
    [Fact]
    public void DefenceAndPenetrationScaleDamage()
    {
        BattleWorld.Start();
        GameUnit a = EntityManage.Instance.GetHero(1), b = EntityManage.Instance.GetHero(2);
        b.ModifyProperty(EntityPropertyDef.PhysicsDef0, 602000);
        b.DoPhysicsDamage(new DamageStruct(a.ID, 0, 300, DmgType.Physics), null);
        Assert.Equal(850, b.Property.HP);
        b.DoMagicDamage(new DamageStruct(a.ID, 0, 300, DmgType.Magic), null);
        b.DoMagicDamage(new DamageStruct(a.ID, 0, 300, DmgType.PhysicsHoliness), null);
        Assert.Equal(250, b.Property.HP);
        a.ModifyProperty(EntityPropertyDef.PhysicsPenetrate0, 301000);
        b.DoPhysicsDamage(new DamageStruct(a.ID, 0, 300, DmgType.Physics), null);
        Assert.Equal(50, b.Property.HP);
    }

    // Levels follow the growth table (GrowthStruct 1: 80 max HP a level) up to and including the max level (15).
    [Fact]
    public void AHeroGrowsUpToItsMaxLevel()
    {
        BattleWorld.Start();
        GameUnit a = EntityManage.Instance.GetHero(1);
        int level = a.Property.Level, maxHP = a.Property.MaxHP;
        a.ModifyProperty(EntityPropertyDef.Level, 15 - level);
        Assert.Equal((15, maxHP + 80 * (15 - level)), (a.Property.Level, a.Property.MaxHP));
    }

    // Moving rests on the navigator: a hero sent through the map's rock (x 26-30, z 12-16) walks around it, never on
    // a blocked cell.
    [Fact]
    public void HeroWalksAroundAWall()
    {
        BattleWorld.Seat(1, 22000, 14000);
        SpaceControllor space = BattleWorld.Start();
        GameUnit hero = EntityManage.Instance.GetHero(1);
        Assert.True(space.Navigator.IsBlock(new ViInt3(28000, 0, 14000)));
        hero.Move(new ViInt3(34000, 0, 14000));
        bool around = false;
        for (int i = 0; i < 200 && hero.Position != new ViInt3(34000, 0, 14000); ++i)
        {
            BattleWorld.Logic(1);
            Assert.False(space.Navigator.IsBlock(hero.Position));
            around |= hero.Position.z < 12000 || hero.Position.z >= 17000;
        }
        Assert.Equal(new ViInt3(34000, 0, 14000), hero.Position);
        Assert.True(around);
    }

    // Lockstep rests on every client computing the same battle from the same seed: runs of a fight whose blows miss
    // half the time give the same HP trace and sync sums from one seed, and another trace from another seed.
    [Fact]
    public void SameSeedSameBattle()
    {
        string first = Fight(7), again = Fight(7), other = Fight(8);
        Assert.Equal(first, again);
        Assert.NotEqual(first, other);
    }

    static string Fight(uint seed)
    {
        BattleWorld.Start(true);
        LogicRandom.Seed = seed;
        GameUnit hero = EntityManage.Instance.GetHero(1), robot = EntityManage.Instance.GetHero(2);
        robot.SetProperty(EntityPropertyDef.PhysicsMissProbability, 500);
        hero.Move(new ViInt3(16000, 0, 16000));
        string trace = "";
        for (int i = 0; i < 10; ++i)
        {
            BattleWorld.Logic(20);
            trace += hero.Property.HP + "/" + (hero.GetSyncData() + robot.GetSyncData()) + " ";
        }
        BattleWorld.End();
        return trace;
    }
}

// Jobs 23-28 and 33 in an online match reached from the program's start through a user's input lines (Match.Battle),
// against the game's server stand-in.
public class BattleJobTests : GameTest
{
    public override void Dispose()
    {
        Lobby.Stop();
        base.Dispose();
    }

    // Job 23: the match's space holds the player's Knight, a robot's Mage in the empty seat, a tower a lane and a base a
    // side, and from the map's start time the soldiers' waves, which walk their lane and fight where they meet while the
    // server's ticks run the battle's logic frames. The Knight's model and both heroes' HP bars show from the start.
    [Fact]
    public void Job23_TheBattleBuildsHeroesTowersBasesAndTheSoldiersWavesThatFight()
    {
        Match.Battle();
        GameUnit hero = EntityManage.Instance.GetHero(1), robot = EntityManage.Instance.GetHero(2);
        Assert.Same(hero, Match.Hero);
        Assert.True(((VisualSpaceEntity)hero.EntityControllor.VisualEntity).Avatar.Root.activeSelf);
        Assert.Equal(2, GlobalGameObject.Instance.UIEnityNameRoot.GetComponentsInChildren<UIHeroHpBar>().Length);
        Assert.Equal(10210, robot.Info.ID);
        Assert.Equal(6, EntityManage.Instance.Buildings.Count);
        Assert.All(EntityManage.Instance.Buildings, tower => Assert.Equal(101, tower.LogicEntity.Info.ID));
        Assert.Equal(new[] { 1, 2 }, EntityManage.Instance.Bases.Select(b => b.LogicEntity.Faction).OrderBy(f => f));

        Match.Play(() => EntityManage.Instance.Soldiers.Count == 12);
        GameUnit soldier = EntityManage.Instance.Soldiers.Values.First(unit => unit.LogicEntity.Faction == 1).LogicEntity;
        int z = soldier.Position.z;
        uint frame = FrameSynchr.Instance.LogicFrame;
        Match.Play(() => FrameSynchr.Instance.LogicFrame > frame + 20);
        Assert.True(soldier.Position.z > z + 2000);
        Assert.Equal(5000, soldier.Position.x);
        Match.Play(() => soldier.Property.HP < 300);
        Assert.Empty(Match.Errors);
    }

    // Job 24: the keys and the spell buttons reach the server as the hero's inputs: Q attacks, 1 casts spell 1, a press
    // and release of the second spell button casts spell 2, B recalls (spell 5); W held walks the hero north and its
    // release stops it.
    [Fact]
    public void Job24_KeysAndSpellButtonsSendTheHerosInputs()
    {
        Match.Battle();
        Match.Play(() => Lobby.Server.Log.Contains("CellPlayer CLIENT_INPUT_SPELL_01(05-00)"), "wait 1", "key Q", "key Alpha1",
            "press \"UI Root/UIOperateSpellWindow/SpellHint2\"", "release \"UI Root/UIOperateSpellWindow/SpellHint2\"", "key B");
        Assert.Equal(new[] { "CellPlayer CLIENT_INPUT_ATTACK(1E-00)", "CellPlayer CLIENT_INPUT_SPELL_01(01-00)",
            "CellPlayer CLIENT_INPUT_SPELL_01(02-00)", "CellPlayer CLIENT_INPUT_SPELL_01(05-00)" }, Lobby.Server.Log.Where(call => call.StartsWith("CellPlayer CLIENT_")));
        Input.SetKey(KeyCode.B, false);   // B's line, the last, ended its Play held

        // W's walk takes over from the spells' walk to a soldier that may have come in their range.
        Input.SetKey(KeyCode.W, true);
        Match.Play(() => Match.Hero.FSMState == GameUnitState.STATE_MOVE);
        ViInt3 start = Match.Hero.Position;
        Match.Play(() => Match.Hero.Position.z > start.z + 1000);
        Assert.Equal(start.x, Match.Hero.Position.x);
        Input.SetKey(KeyCode.W, false);
        Match.Play(() => Match.Hero.FSMState != GameUnitState.STATE_MOVE);
        Assert.Contains("CellPlayer CLIENT_INPUT_STOP_MOVE()", Lobby.Server.Log);

        // B's recall channels for 3 s, then puts the hero, and the camera rig that follows it, back at its start position.
        Transform rig = GlobalGameObject.Instance.SceneCamera.transform.parent;
        Vector3 at = rig.position;
        uint frame = FrameSynchr.Instance.LogicFrame;
        Match.Play(() => Match.Hero.Position == Match.Hero.StartPosition, "key B");
        Assert.InRange((FrameSynchr.Instance.LogicFrame - frame) * FrameSynchr.Instance.LogicFrameDelta, 3000u, 3600u);
        Match.Play(() => rig.position != at);
        Assert.Empty(Match.Errors);
    }

    // Job 24: W pressed while the match loads, before a hero is controlled, and held walks the hero once the battle
    // starts; its release stops it.
    [Fact]
    public void Job24_WHeldFromTheLoadWalksTheHero()
    {
        Match.Login();
        Match.Play(() => StartTestSupport.Window(UIResourceName.WIN_LoadGame) != null, Match.ToBattle);
        Assert.Null(PlayerController.Instance.EntityControllor);
        Input.SetKey(KeyCode.W, true);
        Match.Play(() => PlayerController.Instance.EntityControllor != null && Match.Hero.FSMState == GameUnitState.STATE_MOVE);
        Input.SetKey(KeyCode.W, false);
        Match.Play(() => Match.Hero.FSMState != GameUnitState.STATE_MOVE);
        Assert.Empty(Match.Errors);
    }

    // Job 25: the HUD's shop buys the Iron Sword into the bag and sells it back, through the server; the score button
    // opens the score table with a row a hero; a press on the minimap moves the camera over the spot.
    [Fact]
    public void Job25_TheHudsShopBuysAndSellsAndTheScoreAndMinimapShow()
    {
        Match.Battle();
        int gold = Match.Hero.Property.Gold;
        Match.Play(() => !((Hero)Match.Hero).SpaceItemContainer.SpaceItemSlots[0].IsEmpty(), "click \"UI Root/UIQuickChatWindow/Shop\"",
            "click \"UI Root/UISpaceItemWindow/SpaceItemPanel/Menu/Attack\"", "click \"UI Root/UISpaceItemWindow/SpaceItemPanel/ScrollView/Low/1\"",
            "click \"UI Root/UISpaceItemWindow/Buy\"");
        Assert.Contains("CellPlayer CLIENT_INPUT_BUY_ITEM(01-00-00-00)", Lobby.Server.Log);
        Assert.Equal(gold - 300000, Match.Hero.Property.Gold);
        Match.Play(() => ((Hero)Match.Hero).SpaceItemContainer.SpaceItemSlots[0].IsEmpty(), "click \"UI Root/UISpaceItemWindow/BagStrorage/0/ItemTemplate(Clone)\"",
            "click \"UI Root/UISpaceItemWindow/Sale\"");
        Assert.Equal(gold - 150000, Match.Hero.Property.Gold);

        Match.Play(() => StartTestSupport.Window(UIResourceName.WIN_FightScore) != null, "click \"UI Root/UISpaceItemWindow/Close\"", "click \"UI Root/UIQuickChatWindow/KDA\"");
        UIFightScoreWindow score = StartTestSupport.Window(UIResourceName.WIN_FightScore).GetComponent<UIFightScoreWindow>();
        Assert.Equal((1, 1), (score.LeftGrid.transform.childCount, score.RightGrid.transform.childCount));

        Transform rig = GlobalGameObject.Instance.SceneCamera.transform.parent;
        Vector3 at = rig.localPosition;
        Match.Play(() => rig.localPosition != at, "press \"UI Root/UIMiniMapWindow/Map\"");
        Assert.Empty(Match.Errors);
    }

    // Job 26: the fog of war of the player's side (FOWSystem over the shelter map) shows what its Knight sees at its
    // base corner and hides the enemy's, where the robot's Mage stands unseen.
    [Fact]
    public void Job26_TheFogShowsWhatThePlayersSideSees()
    {
        Match.Battle();
        GameUnit robot = EntityManage.Instance.GetHero(2);
        byte[] fog = FOWSystem.instance.Visible;
        Assert.Equal(255, fog[5 * 40 + 5]);
        Assert.Equal(0, fog[36 * 40 + 36]);
        Assert.False(robot.IsViewed(1));
        Assert.Empty(Match.Errors);
    }

    // Job 27: the camera and screen-effect commands typed into the debug console in the fight: cs sets the camera
    // rig's distance (in hundredths, within the rig's range), setcameradistance the scene camera's field of view,
    // setcamerarotate the rig's pitch, cameff turns the grey and the blood effects and the blur on the UI camera on and
    // off.
    [Fact]
    public void Job27_CameraCommandsTypedInTheFight()
    {
        Match.Battle();
        Camera scene = GlobalGameObject.Instance.SceneCamera, ui = GlobalGameObject.Instance.UICamera;
        Match.Play(() => ui.GetComponent<UICameraEffect_Blood>().enabled, Match.Console, Match.Typed("cs 700"), Match.Typed("setcameradistance 40"),
            Match.Typed("setcamerarotate 30"), Match.Typed("cameff grey"), Match.Typed("cameff enable false"), Match.Typed("cameff blood"));
        Assert.Equal(7f, CameraController.Instance.CameraPosDir.Distance);
        Assert.Equal(40f, scene.fieldOfView);
        Assert.Equal(30f, scene.transform.parent.eulerAngles.x, 3);
        Assert.True(ui.GetComponent<UICameraEffect_Grey>().enabled && ui.GetComponent<UICameraEffect_Grey>().greyTex.gameObject.activeSelf);
        Assert.False(ui.GetComponent<UICameraEffect_Blur>().enabled);
        Assert.Empty(Match.Errors);
    }

    // Job 28: the robot's Mage in the empty seat leaves its base for its lane on its AI (HeroAIController through
    // RobotManager), and the lane soldiers of the two sides go for each other on theirs.
    [Fact]
    public void Job28_TheRobotHeroAndTheSoldiersGoOnTheirAI()
    {
        Match.Battle();
        GameUnit robot = EntityManage.Instance.GetHero(2);
        Assert.True(SpaceControllor.CurrentSpace.RobotManager.IsRobot(robot));
        Assert.False(SpaceControllor.CurrentSpace.RobotManager.IsRobot(Match.Hero));
        ViInt3 seat = robot.Position;
        Match.Play(() => ViMath2D.Length(seat, robot.Position) > 5000);
        Match.Play(() => EntityManage.Instance.Soldiers.Values.Any(unit => unit.LogicEntity.IsAttackEntityState()));
        Assert.Empty(Match.Errors);
    }

    // Job 33: the GM panel in the fight gives gold and a level, makes the hero invincible and adds AI heroes.
    [Fact]
    public void Job33_TheGmPanelGivesGoldALevelAndInvincibility()
    {
        Match.Battle();
        int gold = Match.Hero.Property.Gold, level = Match.Hero.Property.Level;
        Match.Play(() => Match.Hero.IsInvincibility(), "click \"UI Root/UIGmWindow/GMOpenBtn\"", "click \"UI Root/UIGmWindow/GMPanel/AddGold\"",
            "click \"UI Root/UIGmWindow/GMPanel/Upgrade\"", "click \"UI Root/UIGmWindow/GMPanel/Invincible\"");
        Assert.Equal((gold + 1000000, level + 1), (Match.Hero.Property.Gold, Match.Hero.Property.Level));
        Assert.Equal("关闭无敌", GameObject.Find("UI Root/UIGmWindow/GMPanel/Invincible").GetComponent<UILabel>().text);

        // The team and enemy AI buttons: a hero a side, handed on as a hero (the minimap, the score table), walks out of
        // its corner on its AI; the team's second takes the next lane, whose soldiers its AI reads once a wave is out.
        Func<GameUnit[]> ai = () => EntityManage.Instance.Heros.Values.Select(h => h.LogicEntity).Where(u => AISystem.Instance.GetAI(u) != null).ToArray();
        Match.Play(() => ai().Length == 3 && ai().All(u => u.Position != u.StartPosition), "click \"UI Root/UIGmWindow/GMPanel/AddTeamAI\"",
            "click \"UI Root/UIGmWindow/GMPanel/AddEnemyAI\"", "click \"UI Root/UIGmWindow/GMPanel/AddTeamAI\"");
        Assert.Equal(new[] { 1, 2, 1 }, ai().Select(u => u.Faction));
        Match.Play(() => EntityManage.Instance.Soldiers.Count > 0);
        uint frame = FrameSynchr.Instance.LogicFrame;
        Match.Play(() => FrameSynchr.Instance.LogicFrame > frame + 50);
        Assert.Empty(Match.Errors);
    }
}
