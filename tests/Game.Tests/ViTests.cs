using System;
using System.Collections.Generic;
using Xunit;

// The Vi framework and job 4's sealed tables, through the game's own callers.
public class ViTests : GameTest
{
    public ViTests()
    {
        // As GameApplication.Start binds them before any message is handled.
        ViSerializer.Start();
        SYVELIONormalDataEx.Start();
    }

    // ---- streams, serializers, receive data ----

    [Fact]
    public void EachSerializerFormReadsBackWhatItsAppendWrote()
    {
        var member = new PlayerGameResultMemberProperty { Name = "Tom", Hero = 7, Level = 12, KillCount = 3, Money = 4000, HeroDmg = 123456 };
        member.ItemList.E2.Value = 30001;
        var result = new GameResultProperty { Space = 9, Mode = 2, Win = 1, Time = -5, Leader = 4 };
        result.Array.E0.Member = new ViNormalDataPtr<PlayerGameResultMemberProperty>(member);
        var members = new List<SpaceMemberProperty> { new SpaceMemberProperty {
            Identification = new PlayerIdentificationProperty { ID = ulong.MaxValue, Name = "玩家", NameAlias = "" },
            HeroID = 3, LoadProgress100 = -1, Level = 30, FightPower = -7 } };

        var OS = new ViOStream();
        ViSerializer<GameResultProperty>.Append(OS, result);
        ViSerializer<SpaceMemberProperty>.Append(OS, members);
        var IS = new ViIStream();
        IS.Init(OS.Cache, 0, OS.Length);
        ViSerializer<GameResultProperty>.Read(IS, out GameResultProperty resultBack);
        ViSerializer<SpaceMemberProperty>.Read(IS, out List<SpaceMemberProperty> membersBack);
        Assert.Equal(result, resultBack);
        Assert.Equal(members, membersBack);
        Assert.Equal(0, IS.RemainLength);

        var dictionary = new ViStringDictionaryStream();
        ViSerializer<GameResultProperty>.Append(dictionary, "r", result);
        ViSerializer<SpaceMemberProperty>.Append(dictionary, "m", members);
        ViSerializer<GameResultProperty>.Read(dictionary, "r", out resultBack);
        ViSerializer<SpaceMemberProperty>.Read(dictionary, "m", out membersBack);
        Assert.Equal(result, resultBack);
        Assert.Equal(members, membersBack);

        // A typed command's words: the list count, then each field.
        var words = new ViStringIStream();
        words.Init(new List<string> { "1", "18446744073709551615", "玩家", "", "0", "0", "3", "0", "-1", "0", "30", "-7" });
        Assert.True(ViSerializer<SpaceMemberProperty>.Read(words, out membersBack));
        Assert.Equal(members, membersBack);
        words.Init(new List<string> { "1", "-1" });
        Assert.False(ViSerializer<SpaceMemberProperty>.Read(words, out membersBack));

        // A message cut short reads as an error, not as a record.
        IS.Init(OS.Cache, 0, OS.Length - 1);
        ViSerializer<GameResultProperty>.Read(IS, out resultBack);
        ViSerializer<SpaceMemberProperty>.Read(IS, out membersBack);
        Assert.True(IS.Error);
    }

    static void Receive(ViReceiveProperty property, ushort slot, Action<ViOStream> write)
    {
        var OS = new ViOStream();
        OS.Append(slot);
        write(OS);
        var IS = new ViIStream();
        IS.Init(OS.Cache, 0, OS.Length);
        property.OnPropertyUpdate(1, IS, null);
    }

    [Fact]
    public void APropertyUpdateReachesTheCallbacksOfItsSlotAndItsParents()
    {
        var property = new PlayerReceiveProperty();
        var jinBi = new List<object>();
        var heroes = new List<ViReceiveDataNode>();
        var jinBiCallback = new VisualAsynCallback<ViReceiveDataNode, object>();
        var heroCallback = new VisualAsynCallback<ViReceiveDataNode, object>();
        property.JinBi.CallbackList.Attach(jinBiCallback, (uint id, ViReceiveDataNode node, object oldValue) => jinBi.Add(oldValue));
        property.HeroList.CallbackList.Attach(heroCallback, (uint id, ViReceiveDataNode node, object oldValue) => heroes.Add(node));

        // Slots are numbered in registration order: JinBi is 36, HeroList 47.
        Receive(property, 36, OS => OS.Append(500L));
        Assert.Empty(jinBi);
        VisualAsynDelegate.Instance.Update();
        Assert.Equal(new object[] { 0L }, jinBi);
        Assert.Equal(500L, (long)property.JinBi);

        // A hero is added (op SET), then one of its leaves changes (op MOD, element slot 3).
        Receive(property, 47, OS => { OS.Append((byte)0); OS.Append(7u); ViSerializer<HeroProperty>.Append(OS, new HeroProperty { EndTime = 99, FightPower = 10 }); });
        Receive(property, 47, OS => { OS.Append((byte)2); OS.Append(7u); OS.Append((ushort)3); OS.Append(900u); });
        VisualAsynDelegate.Instance.Update();
        Assert.True(property.HeroList.TryGetValue(7, out ReceiveDataHeroProperty hero));
        Assert.Equal(99L, (long)hero.EndTime);
        Assert.Equal(900u, (uint)hero.FightPower);
        Assert.Same(hero.FightPower, Assert.Single(heroes));

        jinBiCallback.End();
        Receive(property, 36, OS => OS.Append(600L));
        VisualAsynDelegate.Instance.Update();
        Assert.Single(jinBi);
    }

    // ---- timers, events, lists, text ----

    [Fact]
    public void ATimerNodeFiresOnceItsTimeHasPassedAndNotBeforeUntilDetached()
    {
        // AppTimer is fed ticks (ViTickCount.SECOND a second) by GameApplication.LateUpdate and
        // started with span 10 by Global.StartGame; SetTime takes milliseconds, as Global.OnPing.
        AppTimer.Instance.Start(0, 0, 10, 3000, 3000);
        int pings = 0;
        var ping = new ViTimeNode1();
        AppTimer.Instance.SetTime(ping, 1000, node => ++pings);
        AppTimer.Instance.Update(ViTickCount.SECOND);
        Assert.Equal(0, pings);
        AppTimer.Instance.Update(10);
        Assert.Equal(1, pings);
        AppTimer.Instance.SetTime(ping, 1000, node => ++pings);
        ping.Detach();
        AppTimer.Instance.Update(5 * ViTickCount.SECOND);
        Assert.Equal(1, pings);
        AppTimer.Instance.End();

        // LogicTimer is fed milliseconds (SpaceControllor starts it with span 1); a detector's
        // ViTimeNode4 fires every 100 ms until it is detached.
        LogicTimer.Instance.Start(0, 0, 1, 3000, 3000);
        int ticks = 0;
        var detector = new ViTimeNode4();
        detector.Start(LogicTimer.Instance.Timer, 100, node => ++ticks);
        LogicTimer.Instance.Update(100);
        Assert.Equal(0, ticks);
        LogicTimer.Instance.Update(10);
        Assert.Equal(1, ticks);
        LogicTimer.Instance.Update(1000);
        Assert.Equal(11, ticks);
        detector.Detach();
        LogicTimer.Instance.Update(1000);
        Assert.Equal(11, ticks);
        LogicTimer.Instance.End();
    }

    [Fact]
    public void EventListenersRunLastRegisteredFirstAndADetachedOneNoLongerRuns()
    {
        var handler = new EventHandler(4);
        var calls = new List<string>();
        EventNode a = EventNodeMaker.Alloc(EventCallback.Make(p => calls.Add("a" + p.ID)));
        EventNode b = EventNodeMaker.Alloc(EventCallback.Make(p => calls.Add("b" + p.ID)));
        EventNode c = null;
        c = EventNodeMaker.Alloc(EventCallback.Make(p => { calls.Add("c" + p.ID); a.Detach(); }));
        handler.Register(1, a);
        handler.Register(1, b);
        handler.Register(1, c);
        handler.Notify(1, new EventParam { ID = 5 });
        // c runs first and detaches a before its turn.
        Assert.Equal(new[] { "c5", "b5" }, calls);

        // b leaves, a is pushed again (to the front) before c.
        calls.Clear();
        b.Detach();
        handler.Register(1, a);
        handler.Notify(1, new EventParam { ID = 6 });
        handler.Notify(2, new EventParam { ID = 7 });
        Assert.Equal(new[] { "a6", "c6" }, calls);
    }

    [Fact]
    public void ADeferredPropertyNotifierFiresAtFrameEndAndNotOnceDetached()
    {
        var hp = new Int32PropertyEx(EntityPropertyDef.HP, new PropertyArray(8));
        var seen = new List<string>();
        var notifier = new Int32PropertyNotifier(false, (oldValue, newValue) => seen.Add(oldValue + ">" + newValue));
        hp.Register(notifier);
        hp.ModifyValue(30);
        Assert.Empty(seen);
        // VisualSpaceControllor.OnLogicUpdate runs the frame-end calls.
        ViFramEndCallbackInterface.Update();
        Assert.Equal(new[] { "0>30" }, seen);

        hp.ModifyValue(-10);
        notifier.Detach();
        hp.ModifyValue(-10);
        ViFramEndCallbackInterface.Update();
        Assert.Single(seen);
    }

    [Fact]
    public void AFormatStringFillsItsPlaceholdersInOrder()
    {
        Assert.Equal("Tom邀请你加入游戏", GameString.FOMAT_YaoQingText.Print("Tom"));
        Assert.Equal("Exec function:f params:p result:r", CommandManager.ExecFormat.Print("f", "p", "r"));
        // VisualSpaceShopItemSlot passes a line break beyond the placeholders: it goes at the end.
        Assert.Equal("+5能量\n", GameString.Fomat_ItemEnergy.Print("5", "\n"));
    }

    [Fact]
    public void TheWordFilterMasksTheWordsOfItsTable()
    {
        StartTestSupport.Login();
        Assert.Equal("你是**吗 *******x ***", WordFilterInstance.Instance.Filter("你是笨蛋吗 badwordx bad"));
    }

    // ---- integer math (the seeded random: BattleTests.SameSeedSameBattle) ----

    [Fact]
    public void IntegerDirectionsAnglesAndFractionsAgree()
    {
        // A trace spot stands dist - 100 from the centre along its angle, also after the angle changes.
        var spot = new TracePosition(90);
        spot.Update(800, new ViInt3(1000, 0, 1000));
        Assert.Equal(new ViInt3(1700, 0, 1000), spot.Position);
        spot.UpdateAngle(180, ViInt3.zero);
        spot.Update(800, new ViInt3(1000, 0, 1000));
        Assert.Equal(new ViInt3(1000, 0, 300), spot.Position);

        // Every whole-degree yaw gives a direction whose angle is that yaw again.
        for (int yaw = -180; yaw < 180; ++yaw)
        {
            Assert.Equal(yaw, SpellHelper.GetSpellProvider(ViInt3.zero, yaw, 1000).Value.AngleInt());
        }

        var rad = new ViFactor(4000, 1000);
        ViAngle.Normalize(ref rad);
        Assert.True(rad == new ViFactor(-2283, 1000));
        Assert.Equal(-131, ViMath2D.Rad2Deg(ref rad));
    }

    // ---- job 4: sealed config tables ----

    // The start loads the shipped tables (Game/DataSource/tables, as TableWriter writes them) from the vibstream
    // bundle, each row read field by field and formatted, and their foreign keys resolve to the rows they name.
    [Fact]
    public void TheShippedTablesLoadAndTheirForeignKeysResolve()
    {
        StartTestSupport.Login();

        Assert.Equal(8371, ViSealedDB<ServerConfigViewStruct>.Data(10).BasePort);
        SpaceStruct space = ViSealedDB<SpaceStruct>.Data(BattleWorld.Space);
        Assert.Same(ViSealedDB<SpaceConfigStruct>.Data(1), space.Config.PData);
        Assert.Equal(40, space.Config.PData.Area.WidthX);
        EntityStruct knight = ViSealedDB<HeroStruct>.Data(BattleWorld.Hero).HeroFKey.PData;
        Assert.Equal(1000, knight.HP);
        Assert.Equal(300, knight.PersonalSpell.Spells[0].SkillList[0].Data.Effect[0].HitEffectInfo[0].Data.Data.MiscValue[0].Value[0]);
        Assert.Equal(1, ViSealedDB<EntitySkinStruct>.Data(BattleWorld.Hero).Count);
        Assert.Equal("model", ViSealedDB<AvatarStruct>.Data(10031).Skeleton.Path);
        // The sign-in's dates are read and formatted (ViActiveDurationDate.Format needs a real date).
        Assert.False(ViSealedDB<AccumulativeLoginActivityStruct>.Data(1).Date.Empty());
        Assert.Equal(new ViInt3(5000, 0, 35000), (ViInt3)ViSealedDB<NPCRouteStruct>.Data(11).PosList[1]);
    }
}
