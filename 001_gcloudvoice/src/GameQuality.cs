using System;
using UnityEngine;

/// <summary>
/// Graphics quality of the device. InitQualitySetting rates the device at start-up; the level
/// then sets the shader level of detail of a battle (UpdateGameQuailty), while the hall, which
/// shows little besides the UI, always takes the full detail (UpdateSaloonQuailty).
/// </summary>
public static class GameQuality
{
    // Shader LOD per QualityLevel.
    private static readonly int[] SHADER_LOD = { 200, 300, int.MaxValue };

    private static QualityLevel _level = QualityLevel.Normal;
    public static QualityLevel GameQualityLevel
    {
        get { return _level; }
    }

    /// <summary>
    /// Under 2 GB of memory or 2 cores the device is Low; 4 GB and 4 cores make it High.
    /// </summary>
    public static void InitQualitySetting()
    {
        long memoryMB = BugAgent.SystemMemoryMB();
        int cores = Environment.ProcessorCount;
        if (memoryMB < 2048 || cores < 2)
        {
            _level = QualityLevel.Low;
        }
        else if (memoryMB >= 4096 && cores >= 4)
        {
            _level = QualityLevel.High;
        }
        else
        {
            _level = QualityLevel.Normal;
        }
        ViDebuger.Notice("GameQuality " + _level + " (" + memoryMB + "MB, " + cores + " cores)");
    }

    public static void UpdateGameQuailty()
    {
        Shader.globalMaximumLOD = SHADER_LOD[(int)_level];
    }

    public static void UpdateSaloonQuailty()
    {
        Shader.globalMaximumLOD = SHADER_LOD[(int)QualityLevel.High];
    }
}
