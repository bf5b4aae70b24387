/*
 * Minimap portrait for an enemy hero with a death countdown. SetDeadState starts a mask fill tween
 * over the revive time and a timer that counts the label down once per tick. The countdown ends
 * itself at zero, and SetLiveState stops it early and clears the mask. MapTeamScript builds on
 * this behaviour.
 */
using UnityEngine;

public class MapEnemyScript : MonoBehaviour
{
    /// <summary>
    /// 英雄头像
    /// </summary>
    public UISprite HeroIcon;

    /// <summary>
    /// 英雄死亡之后的icon遮照
    /// </summary>
    public UISprite Mask;

    /// <summary>
    /// 死亡倒计时Mask
    /// </summary>
    public TweenFill MaskFill;

    /// <summary>
    /// 英雄复活倒计时
    /// </summary>
    public UILabel ReviveCD;

    protected int _reviveTime;
    protected bool _isDead;
    protected int _allTime = 1;
    protected VisualLodTickNode _deadTimer = new VisualLodTickNode();

    public virtual void Init(GameUnit heroControllor, bool isSelf)
    {
        HeroIcon.spriteName = heroControllor.Info.EntityInfo.Data.Icon;
        ReviveCD.text = string.Empty;
    }

    /// <summary>
    /// 设置为死亡状态
    /// </summary>
    /// <param name="allTime"></param>
    public void SetDeadState(int allTime)
    {
        // Ignored while already dead, so repeated calls do not restart the countdown or the tween.
        if(_isDead)
        {
            return;
        }
        
        _isDead = true;
        MaskFill.enabled = true;
        SetHeroIconState(allTime);

        _allTime = ViMathDefine.Max(1, allTime);
        _reviveTime = allTime;
        ReviveCD.text = _reviveTime.ToString();

        _deadTimer.SetSpan(1000);
        _deadTimer.Attach(_UpdateHeroDeadTimer);
    }

    public void SetLiveState()
    {
        _deadTimer.Detach();
        ReviveCD.text = string.Empty;
        Mask.fillAmount = 0;
        _reviveTime = 0;
        _isDead = false;
        MaskFill.enabled = false;
    }

    private void _UpdateHeroDeadTimer(int deltaTime)
    {
        // E.g. a revive time of 3 shows 3, then 2 and 1, and at 0 the timer detaches and the label
        // is cleared.
        _reviveTime--;
        ReviveCD.text = _reviveTime.ToString();

        if(_reviveTime <= 0)
        {
            _deadTimer.Detach();
            ReviveCD.text = string.Empty;
            _reviveTime = 0;
            _isDead = false;
        }
    }

    /// <summary>
    /// 设置遮住英雄头像状态
    /// </summary>
    /// <param name="value">遮罩动画时长</param>
    private void SetHeroIconState(float value)
    {
        // The mask fill runs for the same count that the revive label counts down from.
        MaskFill.duration = value;
        MaskFill.ResetToBeginning();
        MaskFill.PlayForward();
    }
}
