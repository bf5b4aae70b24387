/*
 * Drives a replay playback window: it loads the WIN_PlayVedio resource, wires the window's pause,
 * slower, faster and exit buttons to handlers, and forwards each press to the replay or the
 * network layer. The controller keeps the pause flag and the speed multiplier itself and pushes
 * them back to the window, so the window only shows what it is told. Each open resets both to
 * normal play at 1x and not paused.
 */
using UnityEngine;

public class PlayVedioViewController : ViewController
{
    private bool _isPause;
    /// <summary>
    /// Speed multiplier shown in the window, kept between 0.25 and 4 by halving and doubling.
    /// </summary>
    private float _currentSpeen = 1f;

    public UIPlayVedioWindow WindowScript
    {
        get
        {
            return GetScript<UIPlayVedioWindow>();
        }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_PlayVedio;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        _currentSpeen = 1f;
        _isPause = false;
        base.PrepareWhenOpen();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();

        WindowScript.OnPauseBtnCallback += _OnPauseBtnCallback;
        WindowScript.OnReduceBtnCallback += _OnReduceBtnCallback;
        WindowScript.OnAddBtnCallback += _OnAddBtnCallback;
        WindowScript.OnExitVedioCallback += _OnExitVedioCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();

        WindowScript.OnPauseBtnCallback -= _OnPauseBtnCallback;
        WindowScript.OnReduceBtnCallback -= _OnReduceBtnCallback;
        WindowScript.OnAddBtnCallback -= _OnAddBtnCallback;
        WindowScript.OnExitVedioCallback -= _OnExitVedioCallback;
    }

    void _OnPauseBtnCallback()
    {
        // The flag is flipped first so the button state and the command sent both reflect the new
        // state.
        _isPause = !_isPause;
        WindowScript.SetPauseBtnState(_isPause);
        if (_isPause)
        {
            // 发送暂停指令
            CellPlayerRakNetInvoker.PauseGame();
        }
        else
        {
            // 发送继续指令
            CellPlayerRakNetInvoker.ContinueGame();
        }
    }

    void _OnReduceBtnCallback()
    {
        // Halves down to a 0.25x floor, e.g. 1 -> 0.5 -> 0.25. At the floor the click returns
        // before Decelerate, so this value and the replay's speed steps stay in step.
        if (_currentSpeen <= 0.25f)
        {
            return;
        }
        _currentSpeen = ViMathDefine.Max(0.25f, _currentSpeen / 2);
        WindowScript.SetSpeen(_currentSpeen);
        LocalReplay.Instance.Decelerate();
    }

    void _OnAddBtnCallback()
    {
        // Doubles up to a 4x cap, e.g. 1 -> 2 -> 4 -> 4; at the cap the click is ignored, so
        // Accelerate is not called.
        if (_currentSpeen >= 4f)
        {
            return;
        }
        _currentSpeen = ViMathDefine.Min(4f, _currentSpeen * 2);
        WindowScript.SetSpeen(_currentSpeen);
        LocalReplay.Instance.Accelerate();
    }

    void _OnExitVedioCallback()
    {
        ViewControllerManager.ExitGame();
    }

    public void SetCurrentTime(float currentTime, float allTime)
    {
        // May be called while the window script isn't available, and the update is skipped then.
        if (WindowScript != null)
        {
            WindowScript.SetCurrentTime(currentTime, allTime);
        }
    }
}
