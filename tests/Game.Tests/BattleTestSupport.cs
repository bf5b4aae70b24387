using System.Collections.Generic;

// The battle tests' space and hero on the shipped data (Game/DataSource: space 1, the Knight), started as a match
// starts it.
static class BattleWorld
{
    public const int Space = 1, Hero = 10030;

    // Puts a faction's first seat of the loaded space row at (x, z) (tests whose fight needs other places than the map's).
    public static void Seat(int faction, int x, int z)
    {
        ViSealedDB<SpaceStruct>.Data(Space).FactionPosList[faction - 1].EntityPosList[0] = new GeographicStruct { X = x, Y = z };
    }

    // The game server's CellGame entity of space 1 as it enters (CellGame.Start -> ViewControllerManager.EnterGame,
    // which opens the hero select): two players' Knights, one a side, the logged-in player's ("tester") in the first
    // seat and "rival" in the second. robot: the second seat stays empty, so a computer player takes it
    // (CellGame.AddRobotHeroData).
    public static CellGame Game(bool robot = false)
    {
        CellGameProperty property = new CellGameProperty { GameID = 1, SpaceID = Space, MatchFactionCount = 2, MatchMemberCount = 1 };
        property.SpaceMemberList = new List<SpaceMemberProperty>();
        foreach (string name in robot ? new[] { "tester" } : new[] { "tester", "rival" })
        {
            SpaceMemberProperty member = new SpaceMemberProperty { HeroID = Hero };
            member.Identification.NameAlias = name;
            member.Identification.ID = name == "tester" ? global::Player.Instance.ID : 99;
            property.SpaceMemberList.Add(member);
        }
        ViOStream OS = new ViOStream();
        LocalCellGame.PropertyToOS(property, OS);
        ViIStream IS = new ViIStream();
        IS.Init(OS.Cache, 0, OS.Length);
        CellGame game = new CellGame();
        game.StartProperty(2 + 4, IS);   // the self-property channels NetManager reads
        game.Start();
        return game;
    }

    // Space 1 as a match builds it: the game gets ready (CellGame.OnReady -> GameClient.CreateSpace), the space loads
    // (scene, navmap and shelter bundles, models) and starts (CellGame.OnStart -> OnLogicStart). robot: as Game.
    public static SpaceControllor Start(bool robot = false)
    {
        Game(robot).OnReady();
        TestSetup.Until(() => PlayerController.Instance.EntityControllor != null, () => Frame(33));
        SpaceControllor.CurrentSpace.OnLogicStart();
        return SpaceControllor.CurrentSpace;
    }

    // Logic frames of 100 ms, as FrameSynchr runs them on the lockstep ticks.
    public static void Logic(int frames)
    {
        for (int i = 0; i < frames; ++i) SpaceControllor.CurrentSpace.OnLogicUpdate(100);
    }

    // caster casts the spell of a slot (0: damage, 1: slow) on target, then the logic runs for the frames given.
    public static void Cast(GameUnit caster, GameUnit target, int frames, int slot = 0)
    {
        ApplyTarget at = new ApplyTarget();
        at.Init(target);
        caster.Spell(slot, at);
        Logic(frames);
    }

    // One frame of the game's update loop after start-up (GameApplication.Update/LateUpdate's battle part).
    public static void Frame(int ms)
    {
        ResourceRequestInterface.UpdateAll(ms / 1000f);
        VisualResLink.UpdateAll(ms / 1000f);
        ResourceManagerInstance.Update();
        GameClient.Instance.Update(ms / 1000f);
        GameClient.Instance.LateUpdate(ms / 1000f);
    }

    // The logged-in player a battle presupposes (the base server's Player entity), with no heroes or skins.
    public static Player Player()
    {
        Player player = new Player();
        ViIStream empty = new ViIStream();
        empty.Init(new byte[0], 0, 0);
        player.StartProperty(0, empty);
        player.Start();
        return player;
    }

    // The match's end on the client (GameClient.DestroySpace).
    public static void End()
    {
        GameClient.Instance.DestroySpace();
        ResourceManagerInstance.ExecGC();
    }
}
