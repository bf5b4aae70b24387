/*
 * Radio-style group of UISwitchSingle switches. Initialize prepares each switch and routes its
 * click to OnToggleChangeMsg. The clicked switch is turned on, the rest off, and its index is
 * reported through OnSelectSwitchCallback. Init selects an index without firing the callback.
 * UISwitchSingle shows its sprite and normal label colour only while on.
 */
using UnityEngine;

public class UISwitchGroup : UIBaseItem
{
    public UISwitchSingle[] SwitchSingles;
    public UIDelegate.Dele<int> OnSelectSwitchCallback;

    #region IItemRenderer implementation

    public override void Initialize()
    {
        for (int i = 0; i < SwitchSingles.Length; i++)
        {
            UISwitchSingle select = SwitchSingles[i];
            select.Initialize();
            UIEventListener.Get(select.gameObject).onClick = OnToggleChangeMsg;
        }
    }

    public void Init(int idx)
    {
        for (int i = 0; i < SwitchSingles.Length; i++)
        {
            // An idx outside the array turns every switch off.
            SwitchSingles[i].Value = (i == idx) ? true : false;
        }
    }

    #endregion

    public void OnToggleChangeMsg(GameObject go)
    {
        for (int i = 0; i < SwitchSingles.Length; i++)
        {
            if (go == SwitchSingles[i].gameObject)
            {
                SwitchSingles[i].Value = true;
                // The callback fires even if this switch was already on.
                if (OnSelectSwitchCallback != null)
                {
                    OnSelectSwitchCallback(i);
                }
                continue;
            }
            SwitchSingles[i].Value = false;
        }
    }
}

/// <summary>
/// 开关组的 单个开关 类似Toggle
/// </summary>
public class UISwitchSingle : UIBaseItem
{
    public UISprite ToggleSprite;
    public UILabel ToggleLabel;

    public bool IsOn;
    public Color NormalColor = Color.white;
    public Color DisableColor = new Color(85f / 255f, 111f / 255f, 181f / 255f);

    public bool Value
    {
        get { return IsOn; }
        set
        {
            // Same-value sets are ignored, so UpdateToggle runs only on a change. Initialize calls
            // UpdateToggle directly to match IsOn's starting value. Writing IsOn directly skips
            // the visual update.
            if (IsOn == value)
            {
                return;
            }
            IsOn = value;
            UpdateToggle();
        }
    }

    #region IItemRenderer implementation

    public override void Initialize()
    {
        UpdateToggle();
    }

    #endregion

    private void UpdateToggle()
    {
        ToggleSprite.enabled = IsOn;
        ToggleLabel.color = IsOn ? NormalColor : DisableColor;
    }


}
