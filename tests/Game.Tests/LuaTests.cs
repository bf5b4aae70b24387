/*
 * Tests the Lua VM started by LuaManager, and the game's wrapped classes as Lua sees them. The
 * constructor routes notice logs into _notices before starting the manager, so notices from Lua
 * and from C# land in one ordered list that the tests compare. Call wraps a Lua body as a vararg
 * function and invokes it with C# arguments, returning its results. The tests cover property
 * access, errors raised in wrapped calls, spells run by Lua tables, Lua functions used as
 * delegates, and binding rules.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using Xunit;

// Job 5: the Lua VM as GameApplication starts it (LuaManager, the game's wraps bound by LuaBinder,
// DelegateFactory) and spells driven by Lua tables. Each test starts a fresh state (GameTest ends it).
public class LuaTests : GameTest
{
    readonly LuaState _lua;
    /// <summary>
    /// Notices in log order; the first entry is the "Lua Main" notice logged during Start, which is
    /// why the tests expect it first.
    /// </summary>
    readonly List<string> _notices = new List<string>();

    public LuaTests()
    {
        ViDebuger.LogLevel = ViLogLevel.Notice;
        // Set before Start so that main Lua's own notice is captured too.
        ViDebuger.NoticeCallback = _notices.Add;
        LuaManager.Instance.Start();
        _lua = LuaManager.Instance.luaState;
    }

    object[] Call(string body, params object[] args)
    {
        // The chunk returns a function, and its body reads the passed arguments through "...". For
        // example, Call("return 1 + 2") returns a one-element array holding the Lua number 3 as a
        // double.
        return ((LuaFunction)_lua.DoString("return function(...) " + body + " end")[0]).Call(args);
    }

    [Fact]
    public void StartRunsMainLua()
    {
        Assert.Equal(new[] { "Lua Main" }, _notices);
    }

    [Fact]
    public void ScriptReachesWrappedClasses()
    {
        GameUnit unit = new GameUnit();
        unit.StartYaw = 90;
        object[] r = Call(@"local u = ...
            u.StartYaw = u.StartYaw + 10
            ViDebuger.Notice('yaw ' .. u.StartYaw)
            return ActionState.SWOON", unit);
        Assert.Equal(100, unit.StartYaw);
        Assert.Contains("yaw 100", _notices);
        Assert.Equal(ActionState.SWOON, r[0]);
    }

    [Fact]
    public void ErrorInWrappedCallIsLuaException()
    {
        LuaException e = Assert.Throws<LuaException>(() => Call("local u = ... u.StartYaw = 'north'", new GameUnit()));
        Assert.Contains("number expected", e.Message);
        // The state still runs code after the error has been raised.
        Assert.Equal(3.0, Call("return 1 + 2")[0]);
    }

    [Fact]
    public void SpellWithoutCSharpHandleRunsLuaTable()
    {
        _lua.DoString(@"TestSpell = {}
            function TestSpell.New(handle) Handle = handle ViDebuger.Notice('New') return setmetatable({}, { __index = TestSpell }) end
            function TestSpell:OnStart() ViDebuger.Notice('OnStart') end
            function TestSpell:OnEnd() ViDebuger.Notice('OnEnd') end
            function TestSpell:Destroy() ViDebuger.Notice('Destroy') end");
        SpellStruct info = new SpellStruct();
        info.Proc.ScriptFlow = "TestSpell";
        SkillSlot slot = new SkillSlot(0, info);
        SpellHandleManager.Start();
        SpellHandleInterface handle = SpellHandleManager.Create(slot, new GameUnit(), new ApplyTarget());
        slot.SetHandle(handle);
        // Start calls the table's OnStart, CloseHandle leads to OnEnd, and Destroy calls Destroy,
        // in that order.
        handle.Start();
        slot.CloseHandle();
        handle.Destroy();
        Assert.Equal(new[] { "Lua Main", "New", "OnStart", "OnEnd", "Destroy" }, _notices);
        Assert.Same(handle, _lua.DoString("return Handle")[0]);
    }

    [Fact]
    public void LuaFunctionBecomesGameDelegate()
    {
        _lua.DoString("ViDebuger.WarningCallback = function(msg) ViDebuger.Notice('lua: ' .. msg) end");
        ViDebuger.Warning("low hp");
        Assert.Contains("lua: low hp", _notices);
    }

    // A number picks the int overload beside an enum one; a base class's wrap serves the derived class;
    // int64 keeps all its bits; a nested enum sits in its class's table.
    [Fact]
    public void BindingRules()
    {
        GameUnit unit = new GameUnit();
        SpellProcStruct proc = new SpellProcStruct();
        // 2^60 + 1 cannot be held exactly in a double, so the assertion below only passes if the
        // value crosses into Lua and back as an integer.
        proc.DetectorMask = 1L << 60;
        object[] r = Call(@"local u, p = ...
            u:AddState(3)
            u:SetYaw(45)
            p.DetectorMask = p.DetectorMask + 1
            return u:HasState(ActionState.SWOON), Detector.Event.Vanish", unit, proc);
        Assert.True(unit.HasState(ActionState.SWOON));
        Assert.Equal(true, r[0]);
        Assert.Equal(45, unit.Yaw);
        Assert.Equal((1L << 60) + 1, proc.DetectorMask);
        Assert.Equal(Detector.Event.Vanish, r[1]);
    }
}
