/*
 * Serializable sound event: its name, play and action type, delay, loop flag, and the bank and
 * clip index to play.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundEventInfo
{

    public string EventName;

    public SoundPlayType SoundType;

    public SoundOnEventType ActionType;


    public float Delay;

    public bool Loop;

    public string Bank;
    public int Index;


    public bool IsMatch(string eventName)
    {
        return eventName.Equals(EventName);
    }
}
