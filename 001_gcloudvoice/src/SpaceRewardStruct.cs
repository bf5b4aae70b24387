/// <summary>
/// Kill reward tuning for a space, with gold and experience split into hero, soldier and building
/// groups. Each group has a killer percentage and a part radius, and every group except building
/// gold has a five-entry list of RewardStruct percentages. Hero gold adds a level chase value, a
/// global percentage and a seven-entry level percentage list, while building gold has a global
/// percentage and no list. RewardStruct is a value type, so each list entry holds its Perc
/// directly. Every group object is created with the record, next to an assistant time span.
/// </summary>
public class SpaceRewardStruct : ViSealedData
{
    // 玩家相关
    public int AssistantTimeSpan;

    public class HeroGoldReward
    {
        public int HeroGold_KillerPerc;
        public int HeroGold_LevelChase;

        public int HeroGold_GlobalPerc;

        public int HeroGold_PartRadius;
        public ViStaticArray<RewardStruct> HeroGold_PartPercs = new ViStaticArray<RewardStruct>(5);
        public ViStaticArray<RewardStruct> HeroGold_LevelPercs = new ViStaticArray<RewardStruct>(7);
    }

    public HeroGoldReward HeroGold = new HeroGoldReward();

    public class SoldierGoldReward
    {
        public int SoldierGold_KillerPerc;

        public int SoldierGold_PartRadius;
        public ViStaticArray<RewardStruct> SoldierGold_PartPercs = new ViStaticArray<RewardStruct>(5);
    }

    public SoldierGoldReward SoldierGold = new SoldierGoldReward();

    public class BuildingGoldReward
    {
        public int BuildingGold_KillerPerc;

        public int BuildingGold_GlobalPerc;

        public int BuildingGold_PartRadius;
    }

    public BuildingGoldReward BuildingGold = new BuildingGoldReward();

    public class HeroExpReward
    {
        public int HeroExp_KillerPec;

        public int HeroExp_PartRadius;
        public ViStaticArray<RewardStruct> HeroExp_PartPercs = new ViStaticArray<RewardStruct>(5);
    }

    public HeroExpReward HeroExp = new HeroExpReward();

    public class SoldierExpReward
    {
        public int SoldierExp_KillerPerc;

        public int SoldierExp_PartRadius;
        public ViStaticArray<RewardStruct> SoldierExp_PartPercs = new ViStaticArray<RewardStruct>(5);
    }

    public SoldierExpReward SoldierExp = new SoldierExpReward();

    public class BuildingExpReward
    {
        public int BuildingExp_KillerPerc;

        public int BuildingExp_PartRadius;
        public ViStaticArray<RewardStruct> BuildingExp_PartPercs = new ViStaticArray<RewardStruct>(5);
    }

    public BuildingExpReward BuildingExp = new BuildingExpReward();

    public struct RewardStruct
    {
        public int Perc;
    }
}
