using System;
using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Sound entry point of the EBank system: owns an object for sound events posted with no object, a child
/// of it with the music and voice sources, and one mixer group per MixerType; mutes the master and music
/// volume, and passes sound events and bank loads on to SoundEventManager and BankManager.
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
    private GameObject _root;
    private AudioSource _music;
    private AudioSource _voice;
    private AudioMixerGroup[] _mixers;
    private bool _musicMuted;

    public override void Init()
    {
        _root = new GameObject("SoundManager");
        // The music and voice sources sit on a child, apart from the sources that events posted with no object use.
        GameObject tracks = new GameObject("Tracks");
        tracks.transform.SetParent(_root.transform, false);
        _music = tracks.AddComponent<AudioSource>();
        _music.playOnAwake = false;
        _voice = tracks.AddComponent<AudioSource>();
        _voice.playOnAwake = false;

        string[] names = Enum.GetNames(typeof(MixerType));
        _mixers = new AudioMixerGroup[names.Length];
        for (int i = 0; i < names.Length; ++i)
        {
            _mixers[i] = new AudioMixerGroup();
            _mixers[i].name = names[i];
        }
    }

    public AudioMixerGroup GetMixer(MixerType mixer)
    {
        return _mixers[(int)mixer];
    }

    /// <summary>
    /// Plays the clip as the one music track, replacing the one playing.
    /// </summary>
    public AudioSource PlayMusic(AudioClip clip, SoundEventInfo info)
    {
        _music.Stop();
        _music.clip = clip;
        _music.loop = info.Loop;
        _music.outputAudioMixerGroup = GetMixer(MixerType.Music);
        _music.volume = _musicMuted ? 0.0f : (info.SoundType == SoundPlayType.LowerBGM ? 0.5f : 1.0f);
        if (info.Delay > 0.1f)
        {
            _music.PlayDelayed(info.Delay);
        }
        else
        {
            _music.Play();
        }
        return _music;
    }

    /// <summary>
    /// Plays the clip as the one voice line, cutting off the one playing.
    /// </summary>
    public AudioSource PlayVoice(AudioClip clip)
    {
        _voice.Stop();
        _voice.clip = clip;
        _voice.loop = false;
        _voice.outputAudioMixerGroup = GetMixer(MixerType.Voice);
        _voice.Play();
        return _voice;
    }

    /// <summary>
    /// Posts a sound event; with no source object it plays on the sound manager's own object.
    /// </summary>
    public void PostEvent(string eventName, GameObject srcGameObj)
    {
        SoundEventManager.instance.PostEvent(eventName, srcGameObj != null ? srcGameObj : _root);
    }

    public void StopEvent(string eventName)
    {
        SoundEventManager.instance.StopEvent(eventName);
    }

    /// <summary>
    /// Loads a bank, or hands back the handle of one already loaded; bankType is the group it is
    /// held for until the bank asset, once loaded, states its own.
    /// </summary>
    public BankHandle LoadBank(string bankName, BankType bankType)
    {
        BankHandle handle = BankManager.LoadBank(bankName);
        if (!handle.IsLoaded)
        {
            handle.BankType = bankType;
        }
        return handle;
    }

    /// <summary>
    /// The four mute calls change the volume at once (fadeTime 0) and then call onDone.
    /// </summary>
    public void MuteMaster(float fadeTime, Action onDone)
    {
        SetMaster(0.0f, onDone);
    }

    public void UnMuteMaster(float fadeTime, Action onDone)
    {
        SetMaster(1.0f, onDone);
    }

    public void MuteMusic(float fadeTime, Action onDone)
    {
        SetMusicMuted(true, onDone);
    }

    public void UnMuteMusic(float fadeTime, Action onDone)
    {
        SetMusicMuted(false, onDone);
    }

    private void SetMaster(float volume, Action onDone)
    {
        AudioListener.volume = volume;
        if (onDone != null)
        {
            onDone();
        }
    }

    private void SetMusicMuted(bool muted, Action onDone)
    {
        _musicMuted = muted;
        _music.volume = muted ? 0.0f : 1.0f;
        if (onDone != null)
        {
            onDone();
        }
    }
}
