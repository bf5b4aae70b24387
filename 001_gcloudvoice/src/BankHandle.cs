/*
 * Loads one named sound bank asset asynchronously and counts its users. The first LoadBank call
 * starts a request, and every call adds a reference. When the request finishes, the callback
 * copies the clips, mixer type and bank type, gives the handle an id from a shared counter, then
 * fires and clears OnLoadBank. DecRef unloads the clips once the count reaches zero, but only if
 * an id was assigned.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 音效资源存放处
/// </summary>
public class BankHandle
{
    public const string BankAssetPath = "audio/banks";
    /// <summary>
    /// Shared by all handles; each successful load takes the next value, so ids start at 1 and 0
    /// means no clips were taken.
    /// </summary>
    private static int HandleCounter = 0;

    int m_RefCount;     //Bank 是在被多个Config使用的。视为强引用。 必须等到Count为0 才释放

    int m_BankID;
    private ResourceRequestList _infoResourceObjectList = new ResourceRequestList();
    public string BankName;

    public event Action OnLoadBank;

    public AudioClip[] AudioClips;
    public MixerType MixerType { get; private set; }
    public BankType BankType;

    public BankHandle(string name)
    {
        this.BankName = name;
    }

    /// <summary>
    /// An empty clip array still counts as loaded, since CleanAudioClips nulls the array only when
    /// it has elements.
    /// </summary>
    public bool IsLoaded { get { return AudioClips != null; } }

    public int RefCount
    {
        get
        {
            return m_RefCount;
        }
    }

    public void LoadBank()
    {
        // Only the first reference starts a request; later calls only raise the count, even while
        // that request is still pending.
        if (m_RefCount == 0)
        {
            //1. 先从直接的Bank资源中去载入
            ResourceRequest<SoundBank> infoRequest = new ResourceRequest<SoundBank>();
            infoRequest.Start(BankAssetPath, BankName, true, OnLoadedCallback, UnityAssisstant.GROUP_PRO);
            this._infoResourceObjectList.Attach(infoRequest);
        }
        IncRef();
    }

    private void OnLoadedCallback(ResourceRequestInterface request)
    {
        var infoRequest = request as ResourceRequest<SoundBank>;
        var bank = infoRequest.TObject;
        request.End();
        _infoResourceObjectList.Clear();

        if (bank == null)
        {
            Debug.LogError("载入Bank失败 BankName=" + BankName);
            return;
        }
        HandleCounter++;
        m_BankID = HandleCounter;
        //将Bank中配置的Clip获取出来
        this.AudioClips = bank.Clips;
        this.MixerType = bank.MixerType;
        this.BankType = bank.BankType;

        if (OnLoadBank != null)
        {
            OnLoadBank();
            // Subscribers run once; clearing the event stops them firing again on a later reload.
            OnLoadBank = null;
        }
    }

    public void IncRef()
    {
        m_RefCount++;
    }

    public void ForceUnload()
    {
        // Setting the count to 1 lets a single DecRef reach zero and unload, whatever the count
        // was.
        m_RefCount = 1;
        DecRef();
    }

    public void DecRef()
    {
        m_RefCount--;
        //回到默认状态
        if (m_RefCount == 0)
        {
            // The id stays 0 until a load succeeds, so dropping the last reference before the
            // callback skips clip unloading.
            if (m_BankID > 0)
            {
                CleanAudioClips();
                m_BankID = 0;
            }
        }
    }

    /// <summary>
    /// 清除声音片段
    /// </summary>
    private void CleanAudioClips()
    {
        if (AudioClips != null && AudioClips.Length > 0)
        {
            for (int i = 0; i < AudioClips.Length; i++)
            {
                Resources.UnloadAsset(AudioClips[i]);
            }
            AudioClips = null;
        }
    }
}
