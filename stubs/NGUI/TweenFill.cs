// Stands in for NGUI's TweenFill: tweens the fill amount of the sprite on its GameObject.
using UnityEngine;

public class TweenFill : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        UISprite sprite = GetComponent<UISprite>();
        if (sprite != null)
        {
            sprite.fillAmount = Mathf.Lerp(from, to, factor);
        }
    }
}
