using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScratchTests : GameTest
{
    public override void Dispose() { Lobby.Stop(); base.Dispose(); }

    [Theory]
    [InlineData(10040, 1)]
    [InlineData(10030, 3)]
    [InlineData(10210, 4)]
    public void BotRound(int hero, int run)
    {
        var l = (System.Collections.Generic.List<int>)typeof(Static_func).GetField("idList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
        l.Clear(); l.Add(hero);
        Match.Login();
        Match.Play(() => Lobby.Server.Log.Contains("Player.TakeLoginReward()"), Match.ToBattle.Take(3).ToArray());
        PlayerInput input = new PlayerInput(new StringReader(Match.Console + "\n" + Match.Typed("bot") + "\n"));
        Stopwatch sw = Stopwatch.StartNew();
        double next = 0;
        while (StartTestSupport.Window(UIResourceName.WIN_BattleResult) == null && sw.Elapsed.TotalSeconds < 120)
        {
            input.Update(); Lobby.Frame();
            if (sw.Elapsed.TotalSeconds > next && SpaceControllor.CurrentSpace != null && FrameSynchr.Instance.LogicFrame > 0)
            {
                next = sw.Elapsed.TotalSeconds + 10;
                string s = "";
                foreach (EntityControllor c in EntityManage.Instance.AllEntity.Values)
                {
                    GameUnit u = c.LogicEntity;
                    if (u.IsHero() || u.IsBase() || u.IsBuilding()) s += " | " + u.Info.Name + " f" + u.Faction + " " + u.Position + " hp " + u.Property.HP + " st " + u.FSMState + " l" + u.Property.Level;
                }
                s += " | soldiers " + EntityManage.Instance.Soldiers.Values.Count(c => c.LogicEntity.Faction == 1 && !c.LogicEntity.IsDead()) + "/" + EntityManage.Instance.Soldiers.Values.Count(c => c.LogicEntity.Faction == 2 && !c.LogicEntity.IsDead());
                Console.WriteLine("SCR " + hero + "." + run + " t=" + (int)sw.Elapsed.TotalSeconds + " frame " + FrameSynchr.Instance.LogicFrame + s);
            }
        }
        Console.WriteLine("SCR " + hero + "." + run + " END t=" + (int)sw.Elapsed.TotalSeconds + " frame " + FrameSynchr.Instance.LogicFrame + " errors " + Match.Errors.Count);
    }
}
