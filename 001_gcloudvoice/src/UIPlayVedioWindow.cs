/*
 * Provides replay playback controls. Buttons forward to their callbacks when set, and the Set
 * methods show pause state, speed and progress values passed in by the caller.
 */
using UnityEngine;

public class UIPlayVedioWindow : UIBaseWindow
{
    public UIDelegate.Dele OnPauseBtnCallback;
    public UIDelegate.Dele OnReduceBtnCallback;
    public UIDelegate.Dele OnAddBtnCallback;
    public UIDelegate.Dele OnExitVedioCallback;
    public UIButton PauseBtn;
    public UILabel SpeedDes;
    public UILabel CurrentTime;
    public UILabel MaxTime;
    public UISlider SliderProgress;

    public void OnPauseBtnMsg()
    {
        if (OnPauseBtnCallback != null)
        {
            OnPauseBtnCallback();
        }
    }

    public void OnReduceBtnMsg()
    {
        if (OnReduceBtnCallback != null)
        {
            OnReduceBtnCallback();
        }
    }

    public void OnAddBtnMsg()
    {
        if (OnAddBtnCallback != null)
        {
            OnAddBtnCallback();
        }
    }

    public void OnExitVedioMsg()
    {
        if (OnExitVedioCallback != null)
        {
            OnExitVedioCallback();
        }
    }

    /// <summary>
    /// 是否暂停按钮点击状态。
    /// 暂停为红色。
    /// 未暂停为绿色。
    /// </summary>
    /// <param name="isPause"></param>
    public void SetPauseBtnState(bool isPause)
    {
        // Looks up the child Label again on every call.
        var Label = PauseBtn.transform.FindChild("Label").GetComponent<UILabel>();
        if (isPause)
        {
            PauseBtn.normalSprite = "button_2";
            PauseBtn.pressedSprite = "button_2_sh";
            Label.text = "继续";
        }
        else
        {
            PauseBtn.normalSprite = "button_1";
            PauseBtn.pressedSprite = "button_1_sh";
            Label.text = "暂停";
        }
    }

    /// <summary>
    /// 快进速度显示。
    /// </summary>
    /// <param name="speen"></param>
    public void SetSpeen(float speen)
    {
        // Shows the speed followed by a multiplication sign; for example, 2 gives "2×".
        SpeedDes.text = speen + "×";
    }

    /// <summary>
    /// 战绩当前时间刷新。
    /// </summary>
    /// <param name="currentTime"></param>
    /// <param name="allTime"></param>
    public void SetCurrentTime(float currentTime, float allTime)
    {
        // The slider shows the played fraction; for example, 30 of 120 gives 0.25. The cast to
        // long applies before the multiply by 100, so 12.7 is passed as 1200.
        SliderProgress.value = currentTime / allTime;
        CurrentTime.text = FormatTime.SimplePrint((long)currentTime * 100, 2);
        MaxTime.text = "/" + FormatTime.SimplePrint((long)allTime * 100, 2);
    }
}
