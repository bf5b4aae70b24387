/*
 * ScriptableObject form of a sound event with the same fields as SoundEventInfo; Clone copies it
 * into a plain SoundEventInfo.
 */
using System;
using UnityEngine;

[CreateAssetMenu]
public class SoundEventInfoStruct : ScriptableObject
{

    public string EventName;

    public SoundPlayType SoundType;

    public SoundOnEventType ActionType;


    public float Delay;

    public bool Loop;

    public string Bank;
    public int Index;

    /// <summary>
    /// Sets Play_Append with no delay, no bank and index 0; SoundType and Loop keep their defaults.
    /// </summary>
    public SoundEventInfoStruct(string eventName)
    {
        this.EventName = eventName;
        this.ActionType = SoundOnEventType.Play_Append;
        this.Delay = 0f;
        this.Bank = null;
        this.Index = 0;
    }

    public SoundEventInfoStruct()
    {
        this.ActionType = SoundOnEventType.Play_Append;
        this.Delay = 0f;
        this.Bank = null;
        this.Index = 0;
    }

    /// <summary>
    /// Throws if eventName is null, because Equals is called on the argument.
    /// </summary>
    public bool IsMatch(string eventName)
    {
        return eventName.Equals(EventName);
    }

    /// <summary>
    /// Copies all seven fields into a new SoundEventInfo.
    /// </summary>
    public static SoundEventInfo Clone(SoundEventInfoStruct s)
    {
        return new SoundEventInfo
        {
            EventName = s.EventName,
            SoundType = s.SoundType,
            ActionType = s.ActionType,
            Delay = s.Delay,
            Loop = s.Loop,
            Bank = s.Bank,
            Index = s.Index
        };
    }
}
