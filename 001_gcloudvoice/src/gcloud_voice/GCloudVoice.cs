/*
 * Gives out one shared voice engine interface, creating the GCloudVoiceEngine lazily on first
 * request.
 */
using UnityEngine;
namespace gcloud_voice {
	/// <summary>
	/// 语音模块的SDk管理类，通过它可以获取到语音的接口引擎
	/// </summary>
class GCloudVoice {
    public GCloudVoice()
    { 
    }

    private static IGCloudVoice instance = null;

    public static IGCloudVoice GetEngine()
    {
        // Later calls return the same engine.
        if (instance == null)
        {
            instance = new GCloudVoiceEngine();
        }
        return instance;
    }
}
}
