/// <summary>
/// Level record that holds only an experience value.
/// </summary>
public class LevelStruct : ViSealedData
{
    public int XP;
}
