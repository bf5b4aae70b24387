using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

// Config rows and a small map for the battle tests, set up as the game's data loader and space creation would.
static class BattleWorld
{
    public const int Space = 1, Hero = 1, Spell = 1, Hit = 1, Attack = 1, SlowSpell = 2, Slow = 1;

    // Writes the rows as a sealed table and loads it the way SealedDataLoader does (ViSealedDB.Load).
    public static void Rows<T>(params T[] rows) where T : ViSealedData, new()
    {
        ViOStream os = new ViOStream();
        os.Append(rows.Length);
        foreach (T row in rows) Write(row, os);
        ViIStream stream = new ViIStream();
        stream.Init(os.Cache, 0, os.Length);
        ViSealedDB<T>.Load(stream, false);
    }

    // The writing side of ViSealedData.ReadFields: public fields, base class first.
    static void Write(object obj, ViOStream os)
    {
        List<Type> types = new List<Type>();
        for (Type t = obj.GetType(); t != typeof(object) && t != typeof(ValueType); t = t.BaseType) types.Insert(0, t);
        foreach (Type t in types)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if (!f.IsInitOnly) WriteValue(f.FieldType, f.GetValue(obj), os);
    }

    static void WriteValue(Type type, object value, ViOStream os)
    {
        if (type == typeof(string)) os.Append((string)value ?? "");
        else if (type.IsPrimitive) os.Append((dynamic)value);
        else if (type.IsEnum) os.Append(Convert.ToInt32(value));
        else if (type.IsGenericType && type.GetField("Value") != null && type.GetField("Value").FieldType == typeof(int)) os.Append((int)type.GetField("Value").GetValue(value));
        else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ViStaticArray<>))
            foreach (object e in (Array)type.GetProperty("Array").GetValue(value)) WriteValue(type.GetGenericArguments()[0], e, os);
        else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
        {
            IList list = (IList)value;
            os.Append(list == null ? 0 : list.Count);
            if (list != null) foreach (object e in list) WriteValue(type.GetGenericArguments()[0], e, os);
        }
        else Write(value ?? Activator.CreateInstance(type), os);
    }

    // A width x height grid map (map units = cells) with the given cells blocked, in the navmap/shelter layout.
    static ViOStream Map(int width, int height, params (int x, int z)[] blocked)
    {
        ViOStream os = new ViOStream();
        os.Append(width);
        os.Append(height);
        for (int z = 0; z < height; ++z)
            for (int x = 0; x < width; ++x)
                os.Append(Array.IndexOf(blocked, (x, z)) >= 0 ? 1 : 0);
        return os;
    }

    // The scene, navmap and shelter bundles space 1 names, in a fresh folder that ResourceManager.URL points at:
    // a scene holding the camera rig, and the two maps (40 x 40 cells) as BlobStreams.
    public static void Bundles(params (int x, int z)[] blocked)
    {
        string url = TestSetup.Folder() + "/", blob = StartTestSupport.Blob(Map(40, 40, blocked));
        StartTestSupport.Write(url, UnityAssisstant.GROUP_RES + "/scene/map/map.prefab", "{\"name\": \"map\", \"components\": [{\"type\": \"SceneConfig\", \"fields\": {\"lightingMap\": {\"width\": 4, \"height\": 4}}}], \"children\": [{\"name\": \"rig\", \"children\": [{\"name\": \"camera\", "
            + "\"components\": [{\"type\": \"UnityEngine.Camera\"}, {\"type\": \"MobileBloom\"}]}]}]}");
        StartTestSupport.Write(url, UnityAssisstant.GROUP_PRO + "/scene/nav/nav.prefab", blob);
        StartTestSupport.Write(url, UnityAssisstant.GROUP_PRO + "/scene/shelter/shelter.prefab", blob);
        ResourceManager.URL = url;
    }

    // Space 1 as a match builds it (CellGame.OnReady -> GameClient.CreateSpace, two heroes of row 1, one a side),
    // loaded (scene, navmap and shelter bundles) and started (CellGame.OnStart -> OnLogicStart).
    public static SpaceControllor Start(params (int x, int z)[] blocked)
    {
        return Start(false, blocked);
    }

    // robot: the second seat is a computer player (AI 1, as CellGame.AddRobotHeroData marks empty seats).
    public static SpaceControllor Start(bool robot, params (int x, int z)[] blocked)
    {
        Bundles(blocked);
        GameInitData data = new GameInitData(Space, 2, 1);
        data.SetPlayer(0, Hero);
        data.SetPlayer(1, Hero);
        data.FactionDatas[1].PlayerDatas[0].AI = (byte)(robot ? 1 : 0);
        GameClient.Instance.CreateSpace(data);
        for (int i = 0; i < 3; ++i) Frame(33);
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

    // GameClient.DestroySpace's client part (the test has no CellGame entity to end).
    public static void End()
    {
        PlayerController.Instance.Destroy();
        CameraController.Instance.Clear();
        if (SpaceControllor.CurrentSpace != null) SpaceControllor.CurrentSpace.Destroy();
        SpaceControllor.CurrentSpace = null;
        ResourceManagerInstance.ExecGC();
    }

    // Space 1 (40 x 40 map units, fogged, one hero seat a side, lanes and AI paths) and hero row 1: 1000 HP, speed
    // 5000, a 50-damage blow a second, spell 1 (slot 0: 300 holy damage) and spell 2 (slot 1: a slow aura).
    public static void Rows()
    {
        SpaceConfigStruct config = new SpaceConfigStruct { ID = Space };
        config.Resource = new PathFileStruct { Path = "scene", File = "map" };
        config.NavMap = new PathFileStruct { Path = "scene", File = "nav" };
        config.ShelterMap = new PathFileStruct { Path = "scene", File = "shelter" };
        config.Area = new SpaceConfigStruct.AreaStruct { MinX = 0, MinY = 0, WidthX = 40, WidthY = 40 };
        Rows(config);
        SpaceStruct space = new SpaceStruct { ID = Space, FactionCount = 2, FactionMemberCount = 1, Fog = 1 };
        space.Config.Value = Space;
        space.FactionPosList[0].EntityPosList[0] = new GeographicStruct { X = 5000, Y = 5000 };
        space.FactionPosList[1].EntityPosList[0] = new GeographicStruct { X = 20000, Y = 20000 };
        Rows(space);
        // The lane routes the robot manager reads (faction 1: 11-13, faction 2: 21-23), each ending at a corner.
        List<NPCRouteStruct> routes = new List<NPCRouteStruct>();
        foreach (int lane in new[] { 11, 12, 13, 21, 22, 23 })
        {
            NPCRouteStruct route = new NPCRouteStruct { ID = lane };
            route.PosList.Array[0] = new ViVector3Struct { X = lane < 20 ? 35000 : 5000, Y = 5000 * (lane % 10) };
            routes.Add(route);
        }
        Rows(routes.ToArray());
        // The AI's lanes (AIStruct row 0): space 1, faction 1 on routes 11-13, faction 2 on 21-23.
        AIStruct ai = new AIStruct { ID = 0 };
        ai.PathList[0].Space.Value = Space;
        for (int lane = 0; lane < 3; ++lane)
        {
            ai.PathList[0].FactionPaths[0].Path.Array[lane].Value = 11 + lane;
            ai.PathList[0].FactionPaths[1].Path.Array[lane].Value = 21 + lane;
        }
        Rows(ai);

        HitEffectStruct hit = new HitEffectStruct { ID = Hit, Template = (int)HitEffectTemplate.DAMAGE };
        hit.Data.MiscValue[0] = Misc("DmgValue", 300);
        hit.Data.MiscValue[1] = Misc("DmgType", (int)DmgType.PhysicsHoliness);
        Rows(hit);
        SpellStruct spell = new SpellStruct { ID = Spell, Level = 1 };
        spell.Proc.Range.Value[0] = 8000;
        spell.Proc.FocusTargetMask.Value = (int)UnitSocietyMask.ENEMY;
        spell.Effect[0].Selector.TargetMask.Value = (int)SpellSelectRalationMask.THIS_ENEMY;
        spell.Effect[0].HitEffectInfo.Array[0].Value = Hit;

        // Spell 2 (slot 1): an aura that takes 2000 off the target's move speed for a second.
        AuraStruct slow = new AuraStruct { ID = Slow, Template = (int)AuraTemplate.VALUE_MOD };
        slow.Data.ValueSet[0].Type = (int)EntityPropertyDef.MoveSpeed;
        for (int i = 0; i < slow.Levels.Length; ++i)
        {
            slow.Data.ValueSet[0].Value[i] = -2000;
            slow.Levels[i].Amplitude = 1000;
            slow.Levels[i].TickCnt = 1;
        }
        Rows(slow);
        SpellStruct slowSpell = new SpellStruct { ID = SlowSpell, Level = 1 };
        slowSpell.Proc.Range.Value[0] = 8000;
        slowSpell.Proc.FocusTargetMask.Value = (int)UnitSocietyMask.ENEMY;
        slowSpell.Effect[0].Selector.TargetMask.Value = (int)SpellSelectRalationMask.THIS_ENEMY;
        slowSpell.Effect[0].AuraInfo.Array[0].Value = Slow;
        Rows(spell, slowSpell);

        EntityStruct hero = new EntityStruct { ID = Hero, MaxLevel = 15, HP = 1000, MoveSpeed = 5000, BodyRadius = 500, View = 10000, PhysicsAtkDist = 2000, PhysicsAtkProbeDist = 6000, PhysicsAtkChaseFleeDist = 30000, PhysicsAtk = 50, PhysicsAtkSpeed = 1000 };
        hero.AttackSkin.AttackSkins[0].AttackFkey.Array[0].Value = Attack;
        Rows(new AttackStruct { ID = Attack, CastTime1 = 300, CastEndTime = 700 });
        hero.PersonalSpell.Spells[0].SkillList.Array[0].Value = Spell;
        hero.PersonalSpell.Spells[1].SkillList.Array[0].Value = SlowSpell;
        Rows(hero);
        Rows(new AvatarStruct { ID = Hero });
    }

    static ViMiscStruct Misc(string key, int value)
    {
        ViMiscStruct misc = new ViMiscStruct { Key = key };
        for (int i = 0; i < misc.Value.Length; ++i)
            misc.Value[i] = value;
        return misc;
    }
}

