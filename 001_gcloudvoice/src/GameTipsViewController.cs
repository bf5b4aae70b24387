/*
 * Shows floating tip text on the tips window at a UI position, given either directly or as a world
 * position from a provider. Both Show overloads go through ShowTips, which picks the window's add
 * method by tip type.
 */
using UnityEngine;

public class GameTipsViewController : ViewController
{
    public GameTipsViewController()
    { 
    }

    public UIGameTipsWindow WindowScript
    {
        get
        {
            return GetScript<UIGameTipsWindow>();
        }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_GameTips;
        return base.Start();
    }

    public void Show(string value, GameTipsType type, Vector3 pos)
    {
        ShowTips(value, type, pos);
    }

    public void Show(string value, GameTipsType type, ViProvider<ViInt3> posProvider)
    {
        Vector3 pos = _GetPosition(posProvider);
        ShowTips(value, type, pos);
    }

    Vector3 _GetPosition(ViProvider<ViInt3> posProvider)
    {
        // A null provider yields Vector3.zero, which is then used as the tip position.
        Vector3 result = Vector3.zero;
        if (null != posProvider)
        {
            // The world point goes through the scene camera into screen space, and z is cleared
            // before the UI camera converts it back. The result therefore lies at zero depth from
            // the UI camera instead of at the scene distance.
            result = GlobalGameObject.Instance.SceneCamera.WorldToScreenPoint(MathConvert.Convert(posProvider.Value));
            result.z = 0;
            result = GlobalGameObject.Instance.UICamera.ScreenToWorldPoint(result);
        }
        return result;
    }

    private void ShowTips(string value, GameTipsType type, Vector3 pos)
    {
        // When the window is not showing, this call only opens it and the text is not added. Types
        // missing from the switch add nothing.
        if (IsShow())
        {
            switch (type)
            {
                case GameTipsType.Remind:
                    WindowScript.AddRemindTps(value, pos);
                    break;
                case GameTipsType.Normal:
                    WindowScript.AddNormalTps(value, pos);
                    break;
                case GameTipsType.Gold:
                    WindowScript.AddGoldTips(value, pos);
                    break;
                case GameTipsType.BigHit:
                    WindowScript.AddBigHitTips(value, pos);
                    break;
            }
        }
        else
        {
            Open();
        }
    }
}
