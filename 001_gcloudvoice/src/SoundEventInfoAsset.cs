/*
 * Asset holding the sound event list that SoundEventManager loads.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoundEventInfoAsset : ScriptableObject
{
    public List<SoundEventInfo> Events;

}
