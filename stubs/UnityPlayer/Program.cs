// Stands in for the Unity player: makes the start scene's object (a GameObject holding MainScript) and runs its frames.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

public static class Program
{
    const string Usage = "usage: UnityPlayer [--data <folder>] [--persistent <folder>] [--frames <count>]\n"
        + "  --data        the game's data folder (Application.dataPath); default: Game/Data of the repository,\n"
        + "                looked for upward from the current folder, then from the program's folder\n"
        + "  --persistent  the writable folder (Application.persistentDataPath); default: a fresh temporary\n"
        + "                folder, deleted at the end\n"
        + "  --frames      how many frames to run (default 300)";

    public static int Main(string[] args)
    {
        string data = null, persistent = null;
        int frames = 300;
        for (int i = 0; i < args.Length; i++)
        {
            string value = i + 1 < args.Length ? args[i + 1] : null;
            switch (args[i])
            {
                case "--data": data = value; i++; break;
                case "--persistent": persistent = value; i++; break;
                case "--frames":
                    if (!int.TryParse(value, out frames)) goto default;
                    i++;
                    break;
                default: Console.Error.WriteLine(Usage); return 2;
            }
        }
        bool throwAway = persistent == null;
        if (data != null) Application.dataPath = data;   // else the engine's default, the repository's Game/Data
        if (persistent != null) Application.persistentDataPath = persistent;
        Console.WriteLine("UnityPlayer: dataPath " + Application.dataPath + ", persistentDataPath " + Application.persistentDataPath + ", " + frames + " frames");

        // The start scene: one object holding the game's MainScript (Awake and OnEnable come with AddComponent).
        var main = new GameObject("MainScript");
        main.AddComponent(Type.GetType("MainScript, Game", true));

        // Frames follow the real clock: each waits for its turn at Application.targetFrameRate (no wait when it
        // is not above 0), and Time.deltaTime is the real time since the previous frame.
        Stopwatch clock = Stopwatch.StartNew();
        double last = 0, next = 0;
        for (int frame = 0; frame < frames; frame++)
        {
            int fps = Application.targetFrameRate;
            if (fps > 0)
            {
                next += 1.0 / fps;
                double wait = next - clock.Elapsed.TotalSeconds;
                if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
                else next = clock.Elapsed.TotalSeconds;   // late: the next frame is timed from now
            }
            double now = clock.Elapsed.TotalSeconds;
            PlayerLoop.Frame((float)(now - last));
            last = now;
        }
        PlayerLoop.Quit();
        Console.WriteLine("UnityPlayer: ran " + Time.frameCount + " frames in " + clock.Elapsed.TotalSeconds.ToString("F1") + " s");
        if (throwAway) Directory.Delete(Application.persistentDataPath, true);
        return 0;
    }
}
