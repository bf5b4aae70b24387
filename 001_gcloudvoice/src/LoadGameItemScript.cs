/*
 * One player's card on the loading screen, showing name, hero, skin and load percentage, with a
 * position-and-alpha entry animation.
 */
using UnityEngine;

public class LoadGameItemScript : MonoBehaviour
{
    public int Idx;

    /// <summary>
    /// 玩家姓名
    /// </summary>
    public UILabel PlayerName;

    /// <summary>
    /// 英雄名字
    /// </summary>
    public UILabel HeroName;

    /// <summary>
    /// 英雄皮肤
    /// </summary>
    public UISprite HeroSkin;

    /// <summary>
    /// 加载进度
    /// </summary>
    public UILabel LoadSlider;

    /// <summary>
    /// 擅长标志
    /// </summary>
    public UISprite ProficientSprite;

    /// <summary>
    /// 符文Sprite
    /// </summary>
    public UISprite FuwenSprite;

    public TweenPosition TweenPos;

    public TweenAlpha TweenA;

    public void UpdateLoading(float perc)
    {
        // The fraction is turned into a whole percent by truncation: 0.456 shows 45%.
        LoadSlider.text = (int)(perc * 100) + "%";
    }

    public void SetName(string name)
    {
        PlayerName.text = name;
    }

    /// <summary>
    /// 设置英雄名称，皮肤
    /// </summary>
    /// <param name="heroID"></param>
    public void SetHeroId(int heroID)
    {
        // The skin sprite is named after the hero ID and set before the lookup, so it updates even
        // when no entity data exists; the name label is then left unchanged.
        HeroSkin.spriteName = heroID.ToString();
        EntityStruct entity = ViSealedDB<EntityStruct>.GetData(heroID);
        if (entity == null)
        {
            return;
        }

        HeroName.text = entity.Name;
    }

    public void PlayTween()
    {
        // Both tweens are rewound before playing so the entry animation can be replayed.
        TweenPos.ResetToBeginning();
        TweenA.ResetToBeginning();

        TweenPos.PlayForward();
        TweenA.PlayForward();
    }
}
