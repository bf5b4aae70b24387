/*
 * Plays named sound events. An event list is loaded from an asset. PostEvent finds an event by
 * name, fetches its clip from BankManager, and plays it. Music and Voice mixers play through
 * SoundManager; other mixers play on an AudioSource of the given GameObject. The last AudioSource
 * used for each event name is kept, so PauseEvent, ResumeEvent and StopEvent can act on it later.
 * LoadEvent's callback must have run, and the event's bank must already be loaded in BankManager,
 * before PostEvent plays anything. The two cleanup methods prune entries whose sources are gone or
 * silent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
/// <summary>
/// 音效事件的管理器
/// 用于声音的播放。Event事件
/// </summary>
public class SoundEventManager : Singleton<SoundEventManager>
{
    /// <summary>
    /// Replaced wholesale on each successful load; PostEvent scans it linearly and the first
    /// matching name wins.
    /// </summary>
    List<SoundEventInfo> events = new List<SoundEventInfo>();

    /// <summary>
    /// One source per event name; posting the same name again replaces the entry without stopping
    /// the earlier source.
    /// </summary>
    private Dictionary<string, AudioSource> m_audioSourceHandles = new Dictionary<string, AudioSource>();
    private ResourceRequestList _infoResourceObjectList = new ResourceRequestList();


    /// <summary>
    /// 事件的资源存放处
    /// </summary>
    public PathFileStruct EventAssetPath { get { return new PathFileStruct("audio", "soundevents"); } }


    #region 事件的处理
    /// <summary>
    /// 处理初始化加载
    /// </summary>
    public override void Init()
    {
        base.Init();
    }

    public void LoadEvent()
    {
        ResourceRequest<SoundEventInfoAsset> infoRequest = new ResourceRequest<SoundEventInfoAsset>();
        // Asynchronous, so the event list stays empty, or keeps its previous contents, until
        // OnLoadedCallback runs.
        infoRequest.Start(EventAssetPath.Path, EventAssetPath.File, true, OnLoadedCallback, UnityAssisstant.GROUP_PRO);
        this._infoResourceObjectList.Attach(infoRequest);
    }

    private void OnLoadedCallback(ResourceRequestInterface request)
    {
        var infoRequest = request as ResourceRequest<SoundEventInfoAsset>;
        var infoStruct = infoRequest.TObject;
        // The request is ended and the list cleared before the result is checked, so a failed load
        // also leaves no pending request behind.
        request.End();
        _infoResourceObjectList.Clear();

        if (infoStruct == null)
        {
            Debug.LogError("载入SoundEvent失败");
            return;
        }

        //赋予新的
        events.Clear();
        // Clear followed by AddRange replaces any previously loaded events rather than merging
        // with them.
        events.AddRange(infoStruct.Events);
    }




    /// <summary>
    /// 开启一个Event
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="srcGameObj"></param>
    public void PostEvent(string eventName, GameObject srcGameObj)
    {

        //1. 先找到对应的EventId
        SoundEventInfo eventInfo = null;
        //直接进行遍历
        var count = events.Count;
        // Compares with == (ordinal) instead of IsMatch; an unknown name returns silently with
        // nothing played.
        for (int i = 0; i < count; i++)
        {
            if (events[i].EventName == eventName)
            {
                eventInfo = events[i];
                break;
            }
        }

        if (eventInfo == null)
        {
            return;
        }

        AudioClip clip = null;
        //在给定的index
        MixerType m = BankManager.GetClip(eventInfo.Bank, eventInfo.Index, out clip, true);
        // GetClip logs any failure and leaves clip null, so a missing bank or out-of-range index
        // stops here.
        if (clip == null)
        {
            return;
        }

        AudioSource audioSource = null;
        // Only Music and Voice go to SoundManager; any other mixer type falls through to local
        // playback below.
        switch (m)
        {
            case MixerType.Music:
                audioSource = SoundManager.instance.PlayMusic(clip, eventInfo);
                break;
            case MixerType.Voice:
                audioSource = SoundManager.instance.PlayVoice(clip);
                break;
        }

        // When SoundManager supplies a source, the event's ActionType is never consulted.
        if (audioSource != null)
        {
            //播放声音后返回新创建的AudioSource，根据EventName添加到Dictionary中，如果已经存在，则替换
            CheckAddEvent(eventName, audioSource);
            return;
        }

        //2. 根据不同的类型进行判定
        switch (eventInfo.ActionType)
        {
            // An ActionType other than these two leaves audioSource null, and CheckAddEvent then
            // records nothing.
            case SoundOnEventType.Play_Append:
                //获取一个AudioSource，如果没有则新增
                audioSource = Play_Append(srcGameObj, clip, eventInfo, m);
                break;
            case SoundOnEventType.Play_StopOther:
                //先停止掉所有的声音，然后获取第一个AudioSource，如果没有则新增
                audioSource = Play_StopOther(srcGameObj, clip, eventInfo, m);
                break;
        }

        //3. 都播放声音后返回新创建的AudioSource，根据EventName添加到Dictionary中，如果已经存在，则替换
        CheckAddEvent(eventName, audioSource);
    }

    /// <summary>
    /// Returns true only when the name was not yet recorded; a null source changes nothing and
    /// returns false.
    /// </summary>
    private bool CheckAddEvent(string eventName, AudioSource audioSource)
    {
        if (audioSource != null)
        {
            AudioSource a;
            if (m_audioSourceHandles.TryGetValue(eventName, out a))
            {
                m_audioSourceHandles[eventName] = audioSource;
                return false;
            }
            else
            {
                m_audioSourceHandles.Add(eventName, audioSource);
                return true;
            }

        }
        return false;
    }


    /// <summary>
    /// Reuses the first source that is disabled, inactive or not playing, enabling it; only when
    /// every source is busy is a new one added. With sources [playing, stopped], the second is
    /// returned.
    /// </summary>
    public static AudioSource GetUnUsedAudioSource(GameObject srcGameObj)
    {
        AudioSource newAudio;
        //先取得
        AudioSource[] sources = srcGameObj.GetComponents<AudioSource>();
        for (int i = 0; i < sources.Length; i++)
        {
            if (sources[i].isActiveAndEnabled == true && sources[i].isPlaying)
            {
                continue;
            }
            {
                newAudio = sources[i];
                sources[i].enabled = true;
                return newAudio;
            }
        }


        //3. 如果均不符合，那么就必须返回一个新的出来
        newAudio = srcGameObj.AddComponent<AudioSource>();
        // Keeps a newly added source from starting by itself, so it plays only through Play.
        newAudio.playOnAwake = false;
        return newAudio;
    }

    /// <summary>
    /// With no sources, adds one; otherwise stops every active source and returns the first,
    /// whether it was active or not.
    /// </summary>
    private AudioSource GetFirstAudioSouceAndStopOther(GameObject srcGameObj)
    {
        AudioSource[] sources = srcGameObj.GetComponents<AudioSource>();

        //一个都没有的情况下。新增
        if (sources.Length == 0)
        {
            AudioSource newAudio = srcGameObj.AddComponent<AudioSource>();
            return newAudio;
        }

        //已经启用，并且是播放状态
        for (int i = 0; i < sources.Length; i++)
        {
            if (sources[i].isActiveAndEnabled)
            {
                sources[i].Stop();
            }
        }

        var s = sources[0];

        return s;

    }
    private AudioSource Play_Append(GameObject srcGameObj, AudioClip clip, SoundEventInfo info, MixerType mixer)
    {
        var audioSource = GetUnUsedAudioSource(srcGameObj);
        Play(audioSource, clip, info, mixer);
        return audioSource;
    }

    private AudioSource Play_StopOther(GameObject srcGameObj, AudioClip clip, SoundEventInfo info, MixerType mixer)
    {
        AudioSource audioSource = GetFirstAudioSouceAndStopOther(srcGameObj);
        Play(audioSource, clip, info, mixer);
        return audioSource;
    }

    /// <summary>
    /// Volume and spatial blend are reset on each call because sources are reused; UI and BGM keep
    /// these defaults.
    /// </summary>
    private void Play(AudioSource audio, AudioClip clip, SoundEventInfo soundInfo, MixerType mixer)
    {
        audio.clip = clip;
        audio.loop = soundInfo.Loop;
        audio.volume = 1;
        audio.spatialBlend = 0;

        audio.outputAudioMixerGroup = SoundManager.instance.GetMixer(mixer);

        switch (soundInfo.SoundType)
        {
            case SoundPlayType.UI:

                break;
            case SoundPlayType.BGM:

                break;
            case SoundPlayType.LowerBGM:
                audio.volume = 0.5f;
                break;
            case SoundPlayType.Skill:
                // Skill sounds become fully 3D, fading linearly to silence at 50 units from the
                // listener.
                audio.rolloffMode = AudioRolloffMode.Linear;
                audio.spatialBlend = 1;
                audio.maxDistance = 50; //声音距离衰减
                break;
        }

        // Delays of 0.1 seconds or less are ignored: 0.05 plays at once, while 0.2 goes through
        // PlayDelayed.
        if (soundInfo.Delay > 0.1f)
        {
            audio.PlayDelayed(soundInfo.Delay);
        }
        else
        {
            audio.Play();
        }

    }



    /// <summary>
    /// 根据事件名暂停声音
    /// </summary>
    /// <param name="eventName"></param>
    public void PauseEvent(string eventName)
    {
        // Pause and resume keep the entry, so the same source can be resumed or stopped later.
        ExecuteEventOnAudioSource(eventName, (a) =>
        {
            a.Pause();
        }, removeAfterExecute:false);
    }

    /// <summary>
    /// 根据事件名恢复声音
    /// </summary>
    /// <param name="eventName"></param>
    public void ResumeEvent(string eventName)
    {
        ExecuteEventOnAudioSource(eventName, (a) =>
        {
            a.UnPause();
        }, removeAfterExecute: false);
    }

    /// <summary>
    /// 根据事件名停止声音
    /// </summary>
    /// <param name="eventName"></param>
    public void StopEvent(string eventName)
    {

        // Stopping removes the entry, so later pause, resume or stop calls for this name only log
        // a warning.
        ExecuteEventOnAudioSource(eventName, (a) =>
        {
            a.Stop();
        }, removeAfterExecute: true);
    }

    /// <summary>
    /// 在任意的AudioSource上执行
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="action"></param>
    /// <param name="removeAfterExecute"></param>
    private void ExecuteEventOnAudioSource(string eventName, Action<AudioSource> action,bool removeAfterExecute)
    {
        AudioSource source = null;
        if (m_audioSourceHandles.TryGetValue(eventName, out source))
        {
            // Unity's == treats a destroyed component as null, so a source destroyed elsewhere
            // lands in the else branch and its entry is dropped.
            if (source != null)
            {
                action(source);
                //一般而言，可以进行移除
                if (removeAfterExecute)
                {
                    m_audioSourceHandles.Remove(eventName);
                }
            }
            else
            {
                Debug.LogWarning("找到该事件了，但是AudioSource组件为NULL");
                m_audioSourceHandles.Remove(eventName);
            }
        }
        else
        {
            Debug.LogWarning("没有找到该事件");
        }
    }

    /// <summary>
    /// 移除所有没有播放的Event
    /// </summary>
    /// <returns></returns>
    public int RemoveNotPlayingEvents()
    {
        // Keys are gathered first because removing entries while enumerating the dictionary would
        // break the enumerator.
        List<string> removeList = new List<string>(m_audioSourceHandles.Count);
        foreach (var pair in m_audioSourceHandles)
        {
            // A paused source also counts as not playing, because isPlaying is false while paused,
            // so paused events are dropped too.
            if (pair.Value == null || !pair.Value.isPlaying)
            {
                removeList.Add(pair.Key);
            }
        }
        foreach (var key in removeList)
        {
            m_audioSourceHandles.Remove(key);
        }
        return removeList.Count;
    }

    /// <summary>
    /// 移除所有没有播放或者已经关闭的AudioSource
    /// </summary>
    /// <returns></returns>
    public int RemoveUnusedAudioSouces()
    {
        List<string> removeList = new List<string>();
        foreach (var pair in m_audioSourceHandles)
        {
            //当声音已经结束
            if (pair.Value == null || !pair.Value.isActiveAndEnabled || !pair.Value.isPlaying)
            {
                UnityEngine.Object.Destroy(pair.Value);
                removeList.Add(pair.Key);
            }
        }

        foreach (var key in removeList)
        {
            m_audioSourceHandles.Remove(key);
        }

        return removeList.Count;
    }
    #endregion
}
