using UnityEngine;

/// <summary>
/// 飘字界面
/// </summary>
public class UIGameTipsWindow : UIBaseWindow
{
    /// <summary>
    /// Each tip kind has its own HUD text component, so each can carry its own style.
    /// </summary>
    public UIHUDSpriteText HUDRemindTips;
    public UIHUDSpriteText HUDNormalTips;
    public UIHUDSpriteText UIHUDGoldTip;
    public UIHUDSpriteText UIHUDBigHitTip;

    /// <summary>
    /// 添加提示飘字
    /// </summary>
    /// <param name="value"></param>
    /// <param name="pos"></param>
    public void AddRemindTps(string value, Vector3 pos)
    {
        HUDRemindTips.AddText(value, pos, 0f);
    }

    /// <summary>
    /// 添加普通飘字信息
    /// </summary>
    /// <param name="value"></param>
    /// <param name="pos"></param>
    public void AddNormalTps(string value, Vector3 pos)
    {
        HUDNormalTips.AddText(value, pos, 0f);
    }

    /// <summary>
    /// 添加金币提示
    /// </summary>
    /// <param name="value"></param>
    /// <param name="pos"></param>
    public void AddGoldTips(string value, Vector3 pos)
    {
        // The "g" suffix is appended here, so callers pass the bare amount; passing "50" shows
        // "50g".
        UIHUDGoldTip.AddText(value + "g", pos, 0);
    }

    /// <summary>
    /// 添加暴击提示
    /// </summary>
    /// <param name="value"></param>
    /// <param name="pos"></param>
    public void AddBigHitTips(string value, Vector3 pos)
    {
        UIHUDBigHitTip.AddText(value, pos, 0);
    }
}
