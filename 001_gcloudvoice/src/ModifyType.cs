/// <summary>
/// Panel of the modify-info window; UIModifyInfoWindow.ModifyPanel is indexed by the value.
/// </summary>
public enum ModifyType
{
    ModifyName = 0,
    ModifyPlayerIcon,
    AddFriend,
    SelectLogo,
}
