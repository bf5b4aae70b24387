using System;
using UnityEngine;
using Xunit;

// Jobs 23-28: the battle (space, units, spells), its input, fog, camera and AI (its windows: GameViewTests).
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

    // Issue 9 and job 23: on a map built from config data, two units of opposing factions move, one casts its spell
    // on the other, whose HP drops by the spell's data (300), and at 0 HP the unit enters its death state.
    [Fact]
    public void UnitsMoveCastAndDie()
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
    }

    // Job 23: an aura spell (VALUE_MOD on the move speed) slows the enemy hero by its data and lets go when its time
    // is up.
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

    // Job 27: the camera rig follows the player's hero (CursorCamera on its visual position) at the camera distance.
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

    // Job 26: the fog of war of the player's side (FOWSystem over the shelter map) shows what its hero sees, not what
    // stands behind a wall or out of view range, and the enemy hero is seen only once it comes into view. The hero
    // stands west of the map's rock at x 26-30, z 12-16; the enemy at its far corner.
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

    // Job 28: a computer player's hero (RobotManager's HeroAIController on a robot seat: the Mage) chases the enemy
    // hero that comes into its probe range and attacks it (30 a blow).
    [Fact]
    public void RobotHeroChasesAndAttacks()
    {
        BattleWorld.Start(true);
        GameUnit hero = EntityManage.Instance.GetHero(1), robot = EntityManage.Instance.GetHero(2);
        hero.Move(new ViInt3(16000, 0, 16000));
        BattleWorld.Logic(60);
        Assert.Equal(GameUnitState.STATE_ATTACK_ENTITY, robot.FSMState);
        Assert.True(robot.InAttackRange(hero));
        Assert.True(hero.Property.HP < 1000 && (1000 - hero.Property.HP) % 30 == 0);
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

// Job 24 runs in the local game (the player's keys go through the local server's lockstep ticks).
public class BattleInputTests : GameTest
{
    // Job 24: holding W (InputManager -> WSADMove -> CellPlayerRakNetInvoker) walks the player's hero north on the
    // next ticks; releasing it stops the hero.
    [Fact]
    public void KeysMoveThePlayersHero()
    {
        Match.Start();
        GameClient.Instance.CreateLocalGame(BattleWorld.Space, BattleWorld.Hero);
        Match.Until(() => FrameSynchr.Instance.LogicFrame > 2);
        ViInt3 start = Match.Hero.Position;

        Input.SetKey(KeyCode.W, true);
        Match.Until(() => Match.Hero.Position.z > start.z + 1000);
        Assert.Equal(start.x, Match.Hero.Position.x);
        Input.SetKey(KeyCode.W, false);
        Match.Until(() => Match.Hero.FSMState != GameUnitState.STATE_MOVE);
        ViInt3 stop = Match.Hero.Position;
        for (int i = 0; i < 10; ++i) Match.Frame();
        Assert.Equal(stop, Match.Hero.Position);
    }
}

// Issue 16: the battle on the shipped data from the program's start.
public class LocalGameFromTheStartTests : GameTest
{
    // The createlocalgame command typed after the program's start (with the links the login button sets up and the
    // logged-in player, as in the hall) builds space 1: the player's Knight, a robot's Mage in the empty seat, a tower
    // a side, and from the map's start time the soldiers' waves, which walk their lane and fight where they meet while
    // the battle's logic frames run, with no exception on the way.
    [Fact]
    public void CreateLocalGameBuildsTheMapsHeroesTowersAndSoldiers()
    {
        StartTestSupport.Login();
        NetManager.Instance.Init(10);
        BattleWorld.Player();
        string error = null;
        Application.logMessageReceived += (text, stack, type) => { if (type == LogType.Exception) error = error ?? text + "\n" + stack; };

        CommandManager.Exec("createlocalgame " + BattleWorld.Space + " " + BattleWorld.Hero);
        StartTestSupport.RunUntil(() => EntityManage.Instance.Soldiers.Count == 4);
        GameUnit hero = EntityManage.Instance.GetHero(1), robot = EntityManage.Instance.GetHero(2);
        Assert.Equal(BattleWorld.Hero, hero.Info.ID);
        Assert.Same(hero, PlayerController.Instance.Player);
        Assert.Equal(10210, robot.Info.ID);
        Assert.True(SpaceControllor.CurrentSpace.RobotManager.IsRobot(robot));
        Assert.Equal(2, EntityManage.Instance.Buildings.Count);
        Assert.All(EntityManage.Instance.Buildings, tower => Assert.Equal(101, tower.LogicEntity.Info.ID));

        GameUnit soldier = null;
        foreach (EntityControllor unit in EntityManage.Instance.Soldiers.Values)
            if (unit.LogicEntity.Faction == 1) soldier = unit.LogicEntity;
        int z = soldier.Position.z;
        uint frame = FrameSynchr.Instance.LogicFrame;
        StartTestSupport.RunUntil(() => FrameSynchr.Instance.LogicFrame > frame + 20);
        Assert.True(soldier.Position.z > z + 2000);
        Assert.Equal(5000, soldier.Position.x);
        StartTestSupport.RunUntil(() => soldier.Property.HP < 300);
        Assert.Null(error);
    }
}
