// Stands in for the game's servers: the program (dotnet run --project stubs/GameServer), started before the player.
// It serves the login and hall (BaseServer) and the match (CellServer) on the address of the login row of the game's
// shipped data (ServerConfigViewStruct 10 in <data>/StreamingAssets/Assets.zip; the market's rows from there too), with
// the player's data of Player.json.
// This is not the game's server: it plays the part the client needs, in the game's own wire format.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Text.Json;
using System.Threading;
using UnityEngine;

public static class ServerProgram
{
    const string Usage = "usage: GameServer [--data <folder>] [--player <file>]\n"
        + "  --data    the game's data folder, whose StreamingAssets/Assets.zip holds the login row; default: Game/Data\n"
        + "            of the repository, looked for upward from the current folder, then from the program's folder\n"
        + "  --player  the player's data file; default: Player.json beside the program";

    public static int Main(string[] args)
    {
        string player = PlayerData.DefaultFile;
        for (int i = 0; i < args.Length; i++)
        {
            string value = i + 1 < args.Length ? args[i + 1] : null;
            switch (args[i])
            {
                case "--data": Application.dataPath = value; i++; break;
                case "--player": player = value; i++; break;
                default: Console.Error.WriteLine(Usage); return 2;
            }
        }
        ViSerializer.Start();
        SYVELIONormalDataEx.Start();
        using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(Application.dataPath, "StreamingAssets", "Assets.zip")))
        {
            LoadTable<ServerConfigViewStruct>(zip);
            // The market's rows and their items, which the player buys.
            LoadTable<ItemStruct>(zip);
            LoadTable<ItemMarketStruct>(zip);
        }
        GameServer server = new GameServer(PlayerData.Load(player));
        server.Start();
        // The loop: the links, then the app timers that tick the games (LocalCellGame), as GameApplication runs them.
        Stopwatch clock = Stopwatch.StartNew();
        long last = 0;
        while (true)
        {
            server.Update();
            long now = clock.ElapsedMilliseconds;
            LodTickNodeManager<AppLodTickNode>.Instance.Update((int)(now - last));
            last = now;
            Thread.Sleep(5);
        }
    }

    /// <summary>The table T as the game loads it (SealedDataLoader): the BlobStream of the vibstream bundle's prefab T.</summary>
    static void LoadTable<T>(ZipArchive zip) where T : ViSealedData, new()
    {
        using (Stream prefab = zip.GetEntry("vib/vibstream/assets/vibprefab/" + typeof(T).Name + ".prefab").Open())
        using (JsonDocument json = JsonDocument.Parse(prefab))
        {
            byte[] blob = Convert.FromBase64String(json.RootElement.GetProperty("components")[0].GetProperty("fields").GetProperty("_data").GetString());
            ViIStream IS = new ViIStream();
            IS.Init(blob, 0, blob.Length);
            ViSealedDB<T>.Load(IS, false);
        }
    }
}
