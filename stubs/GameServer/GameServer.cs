// Stands in for the game's servers: the login and base server and the cell server of one machine, as one.
using System;
using System.Collections.Generic;

/// <summary>
/// The servers on the address of the login row (ServerConfigViewStruct 10, the row the login button uses), run by
/// Update: Program calls it in its loop, a test in its frames. Each call a client makes is printed on one line and kept
/// in Log.
/// </summary>
public class GameServer
{
    public const int SERVER_ID = 10;

    private BaseServer _base;
    private CellServer _cell;

    public readonly List<string> Log = new List<string>();

    public GameServer(PlayerData data)
    {
        _cell = new CellServer(Print);
        _base = new BaseServer(data, _cell, Print);
    }

    public void Start()
    {
        ServerConfigViewStruct row = ViSealedDB<ServerConfigViewStruct>.GetData(SERVER_ID);
        _base.Start(row.BaseIP, row.BasePort);
        _cell.Start(row.BaseIP);
        Print("GameServer: login " + row.BaseIP + ":" + row.BasePort + ", cell TCP " + _cell.TCPPort + " UDP " + _cell.UDPPort);
    }

    public void Update()
    {
        _base.Update();
        _cell.Update();
    }

    public void Stop()
    {
        _cell.Stop();
        _base.Stop();
    }

    private void Print(string line)
    {
        Log.Add(line);
        Console.WriteLine(line);
    }
}
