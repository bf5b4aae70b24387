using UnityEngine;
using Xunit;

// Job 4's sounds: the events of bundle audio/soundevents (SoundEventManager.LoadEvent) play the clips of the banks in
// audio/banks/<bank> (SoundManager.LoadBank). Each test starts fresh (GameTest) with its own bundle folder: a UI bank
// (clips open, click) and a music bank (clip theme), with one event on each.
public class SoundTests : GameTest
{
    readonly string _dir;

    public SoundTests()
    {
        _dir = TestSetup.Folder();
        Write("audio/soundevents/SoundEvents.asset", "{\"type\": \"SoundEventInfoAsset\", \"fields\": {\"Events\": ["
            + "{\"EventName\": \"Click\", \"SoundType\": \"LowerBGM\", \"Loop\": true, \"Bank\": \"SoundTests_UI\", \"Index\": 1},"
            + "{\"EventName\": \"Theme\", \"SoundType\": \"BGM\", \"Loop\": true, \"Bank\": \"SoundTests_Music\"}]}}");
        Write("audio/banks/soundtests_ui/SoundTests_UI.asset", "{\"type\": \"SoundBank\", \"fields\": {\"MixerType\": \"UI\", \"Clips\": [\"open\", \"click\"]}}");
        Write("audio/banks/soundtests_music/SoundTests_Music.asset", "{\"type\": \"SoundBank\", \"fields\": {\"MixerType\": \"Music\", \"Clips\": [\"theme\"]}}");
        ResourceManager.URL = _dir + "/";

        SoundEventManager.instance.LoadEvent();
        BankHandle ui = SoundManager.instance.LoadBank("SoundTests_UI", BankType.Global);
        BankHandle music = SoundManager.instance.LoadBank("SoundTests_Music", BankType.Global);
        StartTestSupport.Tick(() => ui.IsLoaded && music.IsLoaded);
    }

    // A sound event posted for an object plays its bank's clip there, as the event and the bank's mixer say.
    [Fact]
    public void LoadedEventPlaysItsBankClip()
    {
        GameObject speaker = new GameObject("speaker");
        SoundManager.instance.PostEvent("Click", speaker);

        AudioSource source = speaker.GetComponent<AudioSource>();
        Assert.Equal("click", source.clip.name);
        Assert.Equal(0.5f, source.volume);
        Assert.True(source.loop);
        Assert.Same(SoundManager.instance.GetMixer(MixerType.UI), source.outputAudioMixerGroup);
        Assert.True(source.isPlaying);
    }

    // Events posted with no object (as the tutorial steps post them) play on the sound manager's own object: a UI
    // sound there leaves the music track playing.
    [Fact]
    public void UnplacedEventLeavesTheMusicPlaying()
    {
        SoundManager.instance.PostEvent("Theme", null);
        SoundManager.instance.PostEvent("Click", null);

        UnityEngine.Object[] sources = UnityEngine.Object.FindObjectsOfType(typeof(AudioSource));
        Assert.Contains(sources, s => ((AudioSource)s).clip?.name == "theme" && ((AudioSource)s).isPlaying);
        Assert.Contains(sources, s => ((AudioSource)s).clip?.name == "click" && ((AudioSource)s).isPlaying);
    }

    // A second user of a loaded bank is told it is loaded at once, and its clips stay until both users unload it.
    [Fact]
    public void ABankLoadedTwiceStaysUntilBothUnloadIt()
    {
        bool loaded = false;
        BankHandle ui = BankManager.LoadBank("SoundTests_UI", () => loaded = true);
        Assert.True(loaded);
        BankManager.UnloadBank("SoundTests_UI");
        Assert.True(ui.IsLoaded);
        BankManager.UnloadBank("SoundTests_UI");
        Assert.False(ui.IsLoaded);
    }

    void Write(string path, string text)
    {
        StartTestSupport.Write(_dir + "/", UnityAssisstant.GROUP_PRO + "/" + path, text);
    }
}
