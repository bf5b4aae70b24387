/*
 * Asset grouping audio clips with the mixer type and bank type they share.
 */
using UnityEngine;

[CreateAssetMenu]
public class SoundBank : ScriptableObject
{
    public string BankName;
    public MixerType MixerType;
    public BankType BankType;
    public AudioClip[] Clips;
    
}
