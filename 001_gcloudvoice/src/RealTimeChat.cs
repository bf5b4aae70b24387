/*
 * Static voice-chat entry points around a single voice engine reference that starts as null.
 * IsInit is true only once that reference is non-null, and every other member is a static method
 * with an empty body.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class RealTimeChat
{
    private static gcloud_voice.IGCloudVoice m_voiceengine = null;

    public static bool IsInit
    {
        get { return m_voiceengine != null; }
    }

    public static void Start()
    {
    }

    public static void JoinRoom(string roomName)
    {
    }

    public static void OpenMic(bool isMicOpen)
    {
    }

    public static void OpenSpeaker(bool bIsSpeakerOpen)
    {
    }

    public static void Update()
    {
    }

    public static void QuitRoom(string roomName)
    {
    }

    public static void ForbidMember(int memberID, bool bEnable)
    {
    }

    public static void OnApplicationPause(bool pauseStatus)
    {
    }
}
