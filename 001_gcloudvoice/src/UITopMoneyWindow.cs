/*
 * Shows the top-bar readouts: three currency counts, frame rate, ping with a network icon, and
 * battery level, each pushed in through its own setter. Pressing return runs OnReturnLastCallback
 * when one is assigned.
 */
using UnityEngine;

public class UITopMoneyWindow : UIBaseWindow
{

    public UIDelegate.Dele OnReturnLastCallback;

    public UISprite BatterySprite;
    public UILabel JinBi;
    public UILabel ZuanShi;
    public UILabel DianQuan;
    public UISprite NetSprite;
    public UILabel PingLabel;
    public UILabel FpsLabel;
    public GameObject CloseBtn;


    /// <summary>
    /// Prefixes joined with a level digit from 1 to 3 to name the network sprite; flow_ is used for
    /// mobile data and for no connection, wifi_ for a local network.
    /// </summary>
    string _flowSpriteName = "flow_";
    string _wifiSpriteName = "wifi_";


    public void SetCloseBtnActive(bool b)
    {
        CloseBtn.SetActive(b);
    }

    public void SetFps(string text)
    {
        FpsLabel.text = text;
    }


    public void SetPing(int ping)
    {
        int value = 1;
        Color color = Color.white;
        // Up to 100 ms is level 1 and green, 101 to 150 is level 2 and yellow, and anything higher
        // is level 3 and red; for example, 120 ms on wifi gives sprite wifi_2 in yellow.
        if (ping <= 100)
        {
            value = 1;
            color = Color.green;
        }
        else if (ping > 100 && ping <= 150)
        {
            value = 2;
            color = Color.yellow;
        }
        else
        {
            value = 3;
            color = Color.red;
        }

        string spriteName = string.Empty;
        switch (Application.internetReachability)
        {
            // With no connection the icon is flow_3 whatever the ping, but the icon and the label
            // still take the ping colour.
            case NetworkReachability.NotReachable:
                spriteName = this._flowSpriteName + "3";
                break;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                spriteName = this._flowSpriteName + value;
                break;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                spriteName = this._wifiSpriteName + value;
                break;
        }

        NetSprite.spriteName = spriteName;
        NetSprite.color = color;
        PingLabel.color = color;
        PingLabel.text = ping + "ms";
    }

    public void SetJinBi(long value)
    {
        JinBi.text = value.ToString();
    }
    public void SetZuanShi(long value)
    {
        ZuanShi.text = value.ToString();
    }
    public void SetDianQuan(long value)
    {
        DianQuan.text = value.ToString();
    }

    public void OnReturnLastMsg()
    {
        if (null != OnReturnLastCallback)
        {
            OnReturnLastCallback();
        }
    }


    public void UpdateBatteryValue(int battery)
    {
        // The ranges are checked in order, so 33 is red; 50 turns yellow and fills the sprite
        // halfway, and 80 turns green.
        if (battery >= 0 && battery <= 33)
        {
            BatterySprite.color = Color.red;
        }
        else if (battery >= 33 && battery <= 66)
        {
            BatterySprite.color = Color.yellow;
        }
        else
        {
            BatterySprite.color = Color.green;
        }

        BatterySprite.fillAmount = battery / 100f;
    }
}
