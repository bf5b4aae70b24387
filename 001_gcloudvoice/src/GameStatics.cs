/*
 * Gathers match statistics: elapsed time, hero kills per faction and boss kills per faction. Start
 * caches the local player's logic unit and begins a tick that adds each delta to the game time. It
 * also registers death listeners on the bosses and heroes present at that moment. Each death
 * callback counts by the killer faction, 1 or 2, and forwards the same parameter to the player's
 * handler as event 46. Destroy detaches the tick and the listeners that Start created, so it
 * assumes Start ran first.
 */
using System;
using System.Collections.Generic;


/// <summary>
/// 游戏统计
/// </summary>
public class GameStatics : ViDeletableInterface
{
    /// <summary>
    /// Tick span of 1 * MillisecondPerSecond, registered under the name TimeTick.
    /// </summary>
    private static ViConstValue<int> TimeTick = new ViConstValue<int>("TimeTick", 1 * ViTimeHelper.MillisecondPerSecond);//进入游戏统计的时间间隔

    private LogicLodTickNode _tickNode = new LogicLodTickNode();
    private int _gameTime;
    private int _killCount1 = 0; //击杀数1
    private int _killCount2 = 0; //击杀数2
    private int _killBossCount1 = 0; //击杀BOSS数1
    private int _killBossCount2 = 0; //击杀BOSS数2

    private GameUnit _player = null;

    private EventNode _bossDieNode = null;
    private List<EventNode> _heroDieNodeList = new List<EventNode>();

    public int GameTime
    {
        get { return _gameTime; }
    }

    public int KillCount1
    {
        get { return _killCount1; }
    }

    public int KillCount2
    {
        get { return _killCount2; }
    }

    public int KillBossCount1
    {
        get { return _killBossCount1; }
    }

    public int KillBossCount2
    {
        get { return _killBossCount2; }
    }

    public void Start()
    {
        _player = EntityManage.Instance.Player.LogicEntity;

        _tickNode.SetSpan(TimeTick.Value);
        _tickNode.Attach(OnGameUpdate);

        _bossDieNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnBossDieCallback));
        // The boss node goes on the handler of the boss present at Start, where its death is raised.
        foreach (KeyValuePair<int, EntityControllor> pair in EntityManage.Instance.AllEntity)
        {
            // The same _bossDieNode is passed to each boss found, on event 45.
            if (pair.Value.LogicEntity.IsBoss())
                pair.Value.LogicEntity.EventHandler.Register(45, _bossDieNode);
        }

        foreach (KeyValuePair<int, EntityControllor> pair in EntityManage.Instance.Heros)
        {
            GameUnit gameUnit = pair.Value.LogicEntity;

            // Each hero gets its own node on event 44, kept in _heroDieNodeList so Destroy can
            // detach it.
            EventNode dieNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnHeroDieCallback));
            gameUnit.EventHandler.Register(44, dieNode);
            _heroDieNodeList.Add(dieNode);
        }
    }

    public void Destroy()
    {
        _tickNode.Detach();

        _bossDieNode.Detach();

        for (int i = 0; i < _heroDieNodeList.Count; ++i)
        {
            _heroDieNodeList[i].Detach();
        }
        _heroDieNodeList.Clear();
    }

    private void OnGameUpdate(int deltaTime)
    {
        _gameTime += deltaTime;
    }

    private void OnHeroDieCallback(EventParam ep)
    {
        GameStaticsChangeEventParam gsep = ep as GameStaticsChangeEventParam;

        // Factions other than 1 or 2 change no counter, but the parameter is still forwarded
        // below.
        if (gsep.KillFaction == 1)
        {
            _killCount1++;
        }
        else if (gsep.KillFaction == 2)
        {
            _killCount2++;
        }

        _player.EventHandler.Notify(46, gsep);
    }

    private void OnBossDieCallback(EventParam ep)
    {
        GameStaticsChangeEventParam gsep = ep as GameStaticsChangeEventParam;

        if (gsep.KillFaction == 1)
        {
            _killBossCount1++;
        }
        else if (gsep.KillFaction == 2)
        {
            _killBossCount2++;
        }

        _player.EventHandler.Notify(46, gsep);
    }
}
