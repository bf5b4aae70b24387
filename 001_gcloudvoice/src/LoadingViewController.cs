/*
 * Shows resource loading progress on a slider: opening sets the bar to 0 and attaches a timer
 * whose ticks copy the resource manager's progress to it, and closing detaches the timer and puts
 * the bar back to 0.
 */
using UnityEngine;

public class LoadingViewController : ViewController
{
    private AppLodTickNode _timer = new AppLodTickNode();
    public UILoadingWindow WindowScript
    {
        get { return GetScript<UILoadingWindow>(); }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_Loading;
        return base.Start();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();

        // Called once directly so the bar is current before the first tick; the 0 is the
        // deltaTime, which the method does not use.
        _SetLoadingProgress(0);

        //初始化时间
        _timer.SetSpan(100);
        _timer.Attach(_SetLoadingProgress);

    }

    protected override void PrepareForClose()
    {
        base.PrepareForClose();
        _timer.Detach();

        UIHelp.UpdateSlider(WindowScript.ProgressSlider, 0);
    }

   
    void _SetLoadingProgress(int deltaTime)
    {
        // Without a resource manager the slider keeps its last value.
        if (ResourceManagerInstance.Instance == null)
        { 
            return; 
        }

        float progress = ResourceManagerInstance.Instance.Progress;
        UIHelp.UpdateSlider(WindowScript.ProgressSlider, progress);
    }
}
