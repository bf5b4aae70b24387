using System.IO;
using UnityEngine;

/// <summary>
/// Access to the game's Android plugin (APK install, battery). Off Android there is no Java side:
/// the plugin class and activity are null, and the battery level is read from the system.
/// </summary>
public static class AndroidPluginAssistent
{
    private const string PLUGIN_CLASS = "com.game.plugin.GamePlugin";

    public static AndroidJavaClass StaticPluginClass
    {
        get { return Application.platform == RuntimePlatform.Android ? new AndroidJavaClass(PLUGIN_CLASS) : null; }
    }

    public static AndroidJavaObject Activity
    {
        get
        {
            AndroidJavaClass plugin = StaticPluginClass;
            return plugin != null ? plugin.CallStatic<AndroidJavaObject>("GetActivity") : null;
        }
    }

    /// <summary>
    /// Battery level in percent. Without a battery (a desktop on mains power) it is 100.
    /// </summary>
    public static int GetBattery()
    {
        AndroidJavaClass plugin = StaticPluginClass;
        if (plugin != null)
        {
            return plugin.CallStatic<int>("GetBattery");
        }
        const string POWER_SUPPLY = "/sys/class/power_supply";
        if (Directory.Exists(POWER_SUPPLY))
        {
            foreach (string dir in Directory.GetDirectories(POWER_SUPPLY, "BAT*"))
            {
                int level;
                string file = Path.Combine(dir, "capacity");
                if (File.Exists(file) && int.TryParse(File.ReadAllText(file).Trim(), out level))
                {
                    return level;
                }
            }
        }
        return 100;
    }
}
