/// <summary>
/// One configuration record: an AmateurScriptType, a UIFlipTye value, four generic integer
/// parameters, highlight X and Y offsets, transparency, a special-tip number, title, sound and
/// texture file names, and two BoolValue flags. Integer fields start at zero and string fields at
/// null until set.
/// </summary>
public class AmateurScriptConf : ViSealedData
{
    public int wMainLineID = default(int);

    public ViEnum32<AmateurScriptType> wType = default(ViEnum32<AmateurScriptType>);

    public ViEnum32<UIFlipTye> wFlipType = default(ViEnum32<UIFlipTye>);

    public int Param0 = default(int);

    public int Param1 = default(int);

    public int Param2 = default(int);

    public int Param3 = default(int);

    public int iSpecialTip = default(int);

    public int OffsetHighLightX = default(int);

    public ViEnum32<BoolValue> bStopGame = default(ViEnum32<BoolValue>);

    public int OffsetHighLightY = default(int);

    public int iTransparency = default(int);

    public string szTitle = default(string);

    public string szSoundFile = default(string);

    public string szTextureFile = default(string);

    public ViEnum32<BoolValue> bNotShowArrow = default(ViEnum32<BoolValue>);

}
