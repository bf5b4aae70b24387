/// <summary>
/// Protocol record; ClientSettingForAccountPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct ClientSettingForAccountProperty
{
    public byte GraphicsLevel;
    public float MainVolume;
    public byte MainMute;
    public float MusicVolume;
    public byte MusicMute;
    public float SoundVolume;
    public byte SoundMute;
    public float MouseScrollScale;
    public float CursorLock;
    public byte ParticleDisplay;
    public byte WaterDisplay;
    public byte HideRoundEntity;
    public float CameraShake;
    public byte ConfineGameCursor;
    public float CameraView;
}
