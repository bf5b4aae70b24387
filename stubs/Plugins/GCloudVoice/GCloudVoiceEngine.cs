// Stands in for the GCloud Voice SDK (a voice service with a microphone): the engine GCloudVoice.GetEngine hands out; the game calls none of its members.
namespace gcloud_voice
{
    public interface IGCloudVoice
    {
    }

    public class GCloudVoiceEngine : IGCloudVoice
    {
    }
}
