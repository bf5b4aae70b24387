/// <summary>
/// Space record with type, level, faction and match counts, shop, fog and config links. It holds up
/// to FACTION_MAX factions, each with up to FACTION_MEMBER_MAX positions.
/// </summary>
public class FactionPosition
{
    public ViStaticArray<GeographicStruct> EntityPosList = new ViStaticArray<GeographicStruct>(SpaceStruct.FACTION_MEMBER_MAX);
}

public class SpaceStruct : ViSealedData
{
    public static readonly uint FACTION_MAX = 3;
    public static readonly uint FACTION_MEMBER_MAX = 10;
    public ViEnum32<SpaceType> Type;
    public int Level;
    public int FactionCount;
    public int FactionMemberCount;
    public int MatchFactionCount;
    public int MatchMemberCount;
    public int Shop;
    public int Fog; //战役战争迷雾
    public ViForeignKey<SpaceConfigStruct> Config;
    public ViForeignKey<SpaceRewardStruct> RewardConfig;
    public ViStaticArray<FactionPosition> FactionPosList = new ViStaticArray<FactionPosition>(FACTION_MAX);
}
