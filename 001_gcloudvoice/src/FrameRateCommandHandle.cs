/*
 * Sets Unity's Application.targetFrameRate to the first argument parsed as an integer, for example
 * 30.
 */
using UnityEngine;
using System;
using ms.gameTools.AStar;

public class FrameRateCommandHandle : CommandHandle
{
    public FrameRateCommandHandle() { }
    public void Exec(string[] paramList)
    {
        int rate = Convert.ToInt32(paramList[0]);
        UnityEngine.Application.targetFrameRate = rate;
    }

}
