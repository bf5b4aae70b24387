/*
 * Types shared by the UI layer. The aliases map event delegate names onto the UIDelegate shapes.
 * The file also holds a contract for notifying property changes, ids for toggle groups, display
 * records for sociaties and their members, and small enums for progress direction, quality, sprite
 * flipping and use-or-sell choices.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using EventDelegate = UIDelegate.Dele;
using EventDelegateBool = UIDelegate.BoolDele;
using EventDelegateWithRaycastHit = UIDelegate.Dele<UnityEngine.RaycastHit>;
using EventDelegateWithDate = UIDelegate.Dele<UINotifyData>;
using EventDelegateWithNav = UIDelegate.Dele<UINavigationData>;

/// <summary>
/// A true/false value stored as an int, so it fits ViEnum32 fields such as
/// VisualSpellAssisstant.AttachFocus.
/// </summary>
public enum BoolValue
{
    FALSE = 0,
    TRUE = 1,
}
/// <summary>
/// A notifier gets the old and new values through OnModified, and AttachTo puts it in a ViRefList2
/// of notifiers of the same type.
/// </summary>
public interface PropertyNotifierInterface<T> : ViDeletableInterface
{
    void Clear();

    void OnModified(T oldValue, T newValue);

    void AttachTo(ViRefList2< PropertyNotifierInterface<T> > list);
};

/// <summary>
/// The values are explicit and have gaps: 6, 11 to 14 and 16 to 19 are unused. A new group needs a
/// number that no other entry uses.
/// </summary>
public enum UIToggleGroupType
{
    MAIN_MENU_LEFT_BAR=1,
    MARKET_MENU_BAR = 2,
    MARKET_HERO_BAR = 3,
    MARKET_SKIN_BAR = 4,
    HERO_MENU_BOTTOM_BAR = 5,
    HERO_ITEM_SELECT=7,
    DECORATION_ITEM_SELECT=8,
    RUNE_SELECT=9,
    SELF_RUNE_SELECT=10,
    SELF_INFO_MENU=15,
    CUSTOM_MODE_BAR = 20,
    SELECT_HERO_ITEM=21,
    SELECT_HERO_TOP_MENU=22,
    SHOP_ITEM_TEMPLATE=23,
    COMPOSE_TREE_TEMPLATE=24,
    BAG_ITEM_TEMPLATE=25,
    WHITE_POINT_TEMPLATE=26,
    HOME_LEFT_MENU=27,
    SPACE_ITEM_LEFT_MENU=28,
    INVITE_TOP_MENU=29,
    HERO_COLLECT_TOP_MENU=30,
    HERO_COLLECT_HERO_CLASSIFY=31,
    HERO_COLLECT_HEROSKIN_MENU=32,
    HERO_EDIT_ITEM=33,
    FRIEND_ITEM=34,
    SKILLDES_ITEM=35,
    PLAYER_ITEM=36,
    PUWEN_MENU=37,
    RECORD_ITEM=38,
    MAIL_MENU=39,
    GAME_ACCOUNT_BTN=40,
    HEOR_INFO=41,
    DEBUGLOG_MENU=42,
    BAGITEM=43,
    EXCHANGETIP=44,
    LEFTMENU=45,
    POPUPMENU=46
}

public struct UIModifySociatyStruct
{
    public string Title;
    public int Logo;
    public string Tip;
    public int SociatyInviteLevel;
}

public struct UISociatyMemberStruct
{
    public ulong Id;
    public int Idx;
    public int Level;
    public int Icon;
    public string Name;
    public string Rank;
    public string SociatyPost;
}

public struct UISociatyItemStruct
{
    public int ID;
    public string Logo;
    public string Name;
    public string Rank;
    public string Tip;
    public string JoinLevel;
    public string Welfare;
    public int MemberCount;
    public int MaxMemberCount;
    public bool IsApprove;
}

public enum ProgressDirType
{
    RightToLeft,
    LeftToRight
}

public enum QualityType
{
    ONE = 0,
    TWO,
    THREE,
    FOUR,
    FIVE,
    SIX,
    /// <summary>
    /// TOTAL is 6, the count of quality levels, so it can serve as an array size or a loop bound.
    /// </summary>
    TOTAL,
}

public enum UIFlipTye
{
    FlipNone = 0,
    FlipX,
    FlipY,
    /// <summary>
    /// FlipXY is 3, which equals FlipX | FlipY, but the enum has no Flags attribute.
    /// </summary>
    FlipXY,
}

public enum UseOrSaleType
{
    Use = 0,
    Sale,
}
