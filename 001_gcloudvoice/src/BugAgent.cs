using System;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

/// <summary>
/// Crash-report agent: describes the device and runtime the game runs on, for the head of each
/// log so a report can be read against it.
/// </summary>
public static class BugAgent
{
    /// <summary>
    /// One "key: value" line per fact, read from the runtime: machine, system, processor, memory,
    /// screen, the player's platform and the .NET runtime.
    /// </summary>
    public static string GetDeviceInfo()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLineEx("DeviceName: " + Environment.MachineName);
        sb.AppendLineEx("OperatingSystem: " + RuntimeInformation.OSDescription);
        sb.AppendLineEx("ProcessorType: " + RuntimeInformation.ProcessArchitecture + " x" + Environment.ProcessorCount);
        sb.AppendLineEx("SystemMemorySize: " + SystemMemoryMB() + "MB");
        sb.AppendLineEx("Screen: " + Screen.width + "x" + Screen.height);
        sb.AppendLineEx("Platform: " + Application.platform);
        sb.Append("Runtime: " + RuntimeInformation.FrameworkDescription);
        return sb.ToString();
    }

    /// <summary>
    /// The memory the runtime may use, in MB.
    /// </summary>
    public static long SystemMemoryMB()
    {
        return GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024);
    }
}
