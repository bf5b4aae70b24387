/// <summary>
/// Per-entity display and movement record: a location-attach mask, an icon name, a visual size
/// type, change info with two description strings, integer move, rotate, height, collision and
/// scale values, four ability ratings, and story and tip text. MoveSpeed, RotateSpeed, HeightOffset
/// and BodyHeight start at zero.
/// </summary>
public class EntityInfoStruct : ViSealedData
{
    public struct Ability
    {
        public int Viability;
        public int AttackHurt;
        public int SkillEffect;
        public int StartDifficulty;
    }

    public struct ChangeInfo 
    {
        public ViEnum32<EntityChangeType> EntityChangeType;
        public string Desc1;
        public string Desc2;
    }

    //氣泡屬性(mask)
    public int LocationAttachMask;

    // 英雄头像名字
    public string Icon;

    // 显示类型 see ENTITY_VISUAL_TYPE_XXX ///  -1 npc不显示 0 小   1 中  2 大
    public ViEnum32<MpVisualType> MpVisualType;

    // 英雄变更类型 (0 无变化    1 变化类型1   2 变化类型2)
    public ChangeInfo HeroChangeInfo;

    //速度
    public int  MoveSpeed     = 0;
    //旋转速度
    public int  RotateSpeed   = 0;
    //高度
    public int  HeightOffset  = 0;
    //对撞系数
    public int  BodyWeight;
    public int  BodyHeight    = 0;
    //缩放大小
    public int  Scale;

    public Ability HeroAbility;

    public string HeroStory;
    public string HeroTips;
}
