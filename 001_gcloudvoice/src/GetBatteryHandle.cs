/*
 * Logs the battery value reported by the Android plugin helper as a warning.
 */
using UnityEngine;

public class GetBatteryHandle : CommandHandle
{
    public void Exec(string[] paramList)
    {
        Debug.LogWarning( "battery:" + AndroidPluginAssistent.GetBattery());
    }
}
