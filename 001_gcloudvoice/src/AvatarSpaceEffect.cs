/*
 * Applies an avatar effect type through AvatarEffectManager for duration ms. End runs from the
 * timer or from outside; it removes the effect and cancels the timer.
 */
using UnityEngine;

public class AvatarSpaceEffect
{
    Avatar _avatar;
    int _effectType;
    ViTimeNode1 _timeNode = new ViTimeNode1();
    public AvatarSpaceEffect()
    {

    }

    public void Start(int duration, int effectType, Avatar avatar)
    {
        _avatar = avatar;
        _effectType = effectType;
        VisualTimer.Instance.SetTime(_timeNode, duration, OnEffectEnd);
        AvatarEffectManager.AddEffect(avatar, (AvatarEffectType)effectType);
    }

    public void End()
    {
        AvatarEffectManager.DecEffect(_avatar, (AvatarEffectType)_effectType);
        _timeNode.Detach();
    }

    void OnEffectEnd(ViTimeNodeInterface node)
    {
        End();
    }
}
