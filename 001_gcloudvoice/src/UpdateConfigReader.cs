/*
 * Reads the update server URL from a JSON text asset named "config" in Resources; ResourceConfig
 * is the shape it parses into.
 */
using System;
using UnityEngine;

public static class UpdateConfigReader
{
    public static string GetUpdateServerURL()
    {
       var configText = UnityEngine.Resources.Load<TextAsset>("config").text;
        // Each call loads and parses the asset again, then has Unity unload unused assets.
        Resources.UnloadUnusedAssets();
        var resConfig = JsonUtility.FromJson<ResourceConfig>(configText);
        return resConfig.UpdateServerURL;
    }
}
[Serializable]
public class ResourceConfig
{
    public string UpdateServerName;
    public string UpdateServerURL;
}
