/*
 * Guide overlay made of four independent pieces: a pointing hand, a remark dialogue, a positioned
 * special tip and an extra picture. Initialize hides all four so a guide step starts blank. Each
 * Show method places or fills its piece before activating it, and each Hide method only
 * deactivates it. Positions default to local coordinates, so the overloads that take another
 * GameObject reuse that object's localPosition as if both shared a parent.
 */
using UnityEngine;

/// <summary>
/// 新手引导界面
/// </summary>
public class UIGuideWindow : UIBaseWindow
{
    public UIPanel RootPanel;
    public GameObject ClickHere;
    public GameObject HandArrow;
    public GameObject SpecialTip;
    public UILabel SpecialTipText;
    public UISprite ExtraSprite; // 额外的图片
    public GameObject Remark;
    public UILabel RemarkText;

    public override void Initialize()
    {

        base.Initialize();
        // Runs after base.Initialize, so these hides set the final visibility once setup is done.
        HideClickHere();
        HideSpecialTip();
        HideAim();
        HideExtraPicture();
    }


    // 设置指示(箭头)翻转类型
    // FlipType:翻转类型
    public void SetClickHereFlipType(UIFlipTye FlipType)
    {
        // A negative scale axis mirrors the hand sprite; FlipXY mirrors both axes, giving (-1, -1,
        // 1).
        switch (FlipType)
        {
            case UIFlipTye.FlipNone:
                ClickHere.transform.localScale = Vector3.one;
                break;
            case UIFlipTye.FlipX:
                ClickHere.transform.localScale = new Vector3(-1, 1, 1);
                break;
            case UIFlipTye.FlipY:
                ClickHere.transform.localScale = new Vector3(1, -1, 1);
                break;
            case UIFlipTye.FlipXY:
                ClickHere.transform.localScale = new Vector3(-1, -1, 1);
                break;
            // Any other value resets to no flip.
            default:
                ClickHere.transform.localScale = Vector3.one;
                break;
        }
    }

    /// <summary>
    /// Arguments arrive as height then width, the reverse of the usual width-height order; the
    /// object must carry a UITexture.
    /// </summary>
    public void SetClickHereSize(int height, int width)
    {
        UITexture ClickHereTexture = ClickHere.GetComponent<UITexture>();
        ClickHereTexture.height = height;
        ClickHereTexture.width = width;
    }

    /// <summary>
    /// 在物体的位置显示指示（手指）
    /// </summary>
    /// <param name="obj"></param>
    public void ShowClickHere(GameObject obj)
    {
        // Uses the object's local position, which lines up only when it sits in the same parent
        // space as the hand.
        ShowClickHere(obj.transform.localPosition);
    }

    /// <summary>
    /// 显示手指（x, y为UIRoot下的位置）
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public void ShowClickHere(int x, int y)
    {
        ShowClickHere(new Vector3(x, y, 0));
    }

    /// <summary>
    /// 显示手指
    /// </summary>
    /// <param name="pos"></param>
    public void ShowClickHere(Vector3 pos, bool worldPosition = false)
    {
        // worldPosition selects world space, e.g. a point converted from a scene object; the
        // default treats pos as local to the hand's parent.
        if (worldPosition)
        {
            ClickHere.transform.position = pos;
        }
        else
        {
            ClickHere.transform.localPosition = pos;
        }
        ClickHere.SetActive(true);
    }

    /// <summary>
    /// 隐藏手指
    /// </summary>
    public void HideClickHere()
    {
        ClickHere.SetActive(false);
    }

    /// <summary>
    /// 显示对白
    /// </summary>
    /// <param name="content"></param>
    public void ShowAim(string content)
    {
        Remark.SetActive(true);
        RemarkText.text = content;
    }

    /// <summary>
    /// 隐藏对白
    /// </summary>
    public void HideAim()
    {
        Remark.SetActive(false);
    }

    /// <summary>
    /// 打开对白 
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="content"></param>
    public void ShowSpecialTip(Vector3 pos, string content)
    {
        SpecialTipText.text = content;
        SpecialTip.transform.localPosition = pos;
        SpecialTip.SetActive(true);
    }

    /// <summary>
    /// 打开对白
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="content"></param>
    public void ShowSpecialTip(int x, int y, string content)
    {
        ShowSpecialTip(new Vector3(x, y, 0), content);
    }



    /// <summary>
    /// 打开对白
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="content"></param>
    public void ShowSpecialTip(GameObject obj, string content)
    {
        ShowSpecialTip(obj.transform.localPosition, content);
    }

    /// <summary>
    /// 关闭对白
    /// </summary>
    public void HideSpecialTip()
    {
        SpecialTip.SetActive(false);
    }

    /// <summary>
    /// 显示出来额外的图片
    /// </summary>
    /// <param name="atlasName"></param>
    /// <param name="spriteName"></param>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public void ShowExtraPicture(string atlasName, string spriteName, float x, float y)
    {
        ExtraSprite.transform.localPosition = new Vector3(x, y, 0);
        // The atlas is looked up by name on each call, so the one sprite can show pictures from
        // different atlases; MakePixelPerfect then resizes it to the new sprite.
        ExtraSprite.atlas = UIResourceController.Instance.GetAtlas(atlasName);
        ExtraSprite.spriteName = spriteName;
        ExtraSprite.MakePixelPerfect();
        ExtraSprite.gameObject.SetActive(true);
        TweenPosition tween = ExtraSprite.GetComponent<TweenPosition>();
        // Listeners added by an earlier call are dropped so they do not fire again when this tween
        // finishes.
        tween.onFinished.Clear();
        tween.PlayForward();
    }

    /// <summary>
    /// 隐藏关闭额外的图片
    /// </summary>
    public void HideExtraPicture()
    {
        ExtraSprite.gameObject.SetActive(false);
    }
}
