/*
 * Hero list panel with an auto-rotating advert carousel. While the panel is enabled, a timer
 * centres the next advert texture on each tick, and each finished centring switches on the
 * matching toggle.
 */
using UnityEngine;

public class NewItemPanel : UIBaseItemListPanel<UIBaseHeroStruct, UIBaseHeroItem>
{
    public UIToggle[] AdToggles;
    public UITexture[] AdTextures;
    public UICenterOnChild CenterOnChild;
    public UIGrid HotGrid;

    private int _adIdx;
    private AppLodTickNode _timer = new AppLodTickNode();

    public override void Initialize()
    {
        base.Initialize();
        CenterOnChild.onCenter += OnCenterFinish;
    }

    public void InitHotItems()
    {

    }

    private void OnEnable()
    {
        _timer.SetSpan(2000);
        _timer.Attach(UpdateMoveNext);
    }

    private void OnDisable()
    {
        _timer.Detach();
    }

    private void UpdateMoveNext(int time)
    {
        _adIdx++;
        // The index wraps around, e.g. with 3 adverts index 2 steps to 3 % 3 = 0.
        _adIdx = _adIdx % AdTextures.Length;
        CenterOnChild.CenterOn(AdTextures[_adIdx].transform);
    }

    private void OnCenterFinish(GameObject go)
    {
        for (int i = 0; i < AdTextures.Length; i++ )
        {
            if(go != AdTextures[i].gameObject)
            {
                continue;
            }

            // Adverts beyond the toggle count are still centred but update no toggle.
            if(i < AdToggles.Length)
            {
                AdToggles[i].value = true;
            }

            break;
        }
    }
}
