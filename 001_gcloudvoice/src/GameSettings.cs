/// <summary>
/// Static sound switches. Setting EnableSound stores the value and at once mutes or unmutes the
/// SoundManager master. No member here changes _EnableMusic, so ApplySettings_Music applies its
/// default of true.
/// </summary>
public class GameSettings
{

    private static bool _EnableSound = true;

    private static bool _EnableMusic = true;

    public static bool EnableSound
    {
        get
        {
            return _EnableSound;
        }
        set
        {
            _EnableSound = value;
            ApplySettings_Sound();
        }
    }

    public static void ApplySettings_Sound()
    {
        if( !_EnableSound )
		{
			Singleton<SoundManager>.GetInstance().MuteMaster(0, null);
		}
		else
		{
			Singleton<SoundManager>.GetInstance().UnMuteMaster(0, null);
		}
    }

    public static void ApplySettings_Music()
    {
        if( !_EnableMusic )
		{
			Singleton<SoundManager>.GetInstance().MuteMusic(0, null);
		}
		else
		{
			Singleton<SoundManager>.GetInstance().UnMuteMusic(0, null);
		}
    }

}
