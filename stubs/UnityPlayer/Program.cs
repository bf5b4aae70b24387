// Stands in for the Unity player: builds the start scene and runs its frames.
// The game's main scene is not in the tree; the player builds its objects plainly (no art), each script's fields set
// before its Awake as a scene load does:
//  - "GlobalGameObject" holding GlobalGameObject, and a disabled ProfileAssisstant (the "profile" command turns it on).
//    Its fields point at "SceneCamera" (a Camera), "UICamera" (an orthographic Camera with UICameraEffect_Blur, NGUI's
//    UICamera, and the grey and blood screen effects, off, over their blank overlays "GreyTex" and "BleedTex" under
//    "UI Root"), "UI Root" (NGUIRoot),
//    "UIEnityNameRoot", "Avatar", and "MainBG", a UITexture under NGUIRoot;
//  - under NGUIRoot, the windows that must be there before any asset bundle is on disk: the update window and the
//    debug console (every log line opens it), instantiated from the prefabs of <data>/Scene, read as a bundle;
//  - "MainScript" holding MainScript.
// While it runs, UpdateServer.cs serves <data>/UpdateServer as the game's update server, and PlayerInput.cs does the
// user's actions read from standard input between the frames.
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
        + "  --frames      how many frames to run (default 300)\n"
        + "standard input: a user's actions, one a line, done between frames (see PlayerInput.cs):\n"
        + "  click <path> | input <path> <text> | press <path> | drag <path> <dx> <dy> | release <path> | key <KeyCode> | wait <seconds>";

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

        LoadScene();
        UpdateServer.Start(Path.Combine(Application.dataPath, "UpdateServer"));
        PlayerInput input = new PlayerInput(Console.In);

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
            input.Update();
            double now = clock.Elapsed.TotalSeconds;
            PlayerLoop.Frame((float)(now - last));
            last = now;
        }
        PlayerLoop.Quit();
        UpdateServer.Stop();
        Console.WriteLine("UnityPlayer: ran " + Time.frameCount + " frames in " + clock.Elapsed.TotalSeconds.ToString("F1") + " s");
        if (throwAway) Directory.Delete(Application.persistentDataPath, true);
        return 0;
    }

    // The start scene (see the top of this file). GlobalGameObject is built inactive and activated last, so that its
    // Awake finds its fields set.
    public static void LoadScene()
    {
        var global = new GameObject("GlobalGameObject");
        global.SetActive(false);
        var script = global.AddComponent<GlobalGameObject>();
        global.AddComponent<ProfileAssisstant>().enabled = false;
        script.SceneCamera = new GameObject("SceneCamera").AddComponent<Camera>();
        var uiCamera = new GameObject("UICamera");
        uiCamera.SetActive(false);   // activated once its screen effects have their overlays
        script.UICamera = uiCamera.AddComponent<Camera>();
        script.UICamera.orthographic = true;
        script.UICamera.orthographicSize = 1;
        uiCamera.AddComponent<UICameraEffect_Blur>();
        uiCamera.AddComponent<global::UICamera>();
        script.NGUIRoot = new GameObject("UI Root");
        script.UIEnityNameRoot = new GameObject("UIEnityNameRoot").transform;
        script.Avatar = new GameObject("Avatar");
        script.MainBG = new GameObject("MainBG").AddComponent<UITexture>();
        script.MainBG.transform.SetParent(script.NGUIRoot.transform, false);
        var grey = uiCamera.AddComponent<UICameraEffect_Grey>();
        grey.enabled = false;
        grey.greyTex = Overlay("GreyTex", script.NGUIRoot);
        var blood = uiCamera.AddComponent<UICameraEffect_Blood>();
        blood.enabled = false;
        blood.bleedTex = Overlay("BleedTex", script.NGUIRoot);
        uiCamera.SetActive(true);

        AssetBundle windows = AssetBundle.LoadFromFile(Path.Combine(Application.dataPath, "Scene"));
        foreach (GameObject prefab in windows.LoadAllAssets<GameObject>())
            UnityEngine.Object.Instantiate(prefab, script.NGUIRoot.transform).name = prefab.name;
        windows.Unload(false);
        global.SetActive(true);

        new GameObject("MainScript").AddComponent<MainScript>();
    }

    // A screen effect's blank full-screen texture under the NGUI root, hidden until the effect is on.
    static UITexture Overlay(string name, GameObject root)
    {
        var texture = new GameObject(name).AddComponent<UITexture>();
        texture.transform.SetParent(root.transform, false);
        texture.gameObject.SetActive(false);
        return texture;
    }
}
