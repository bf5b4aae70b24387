/*
 * Shows a timed progress bar. InitProgress opens the window, sets the label, the icon and an
 * optional colour, then attaches a 50 ms tick node that advances the elapsed time and the slider
 * until the total is reached. OnEnd sets the slider to the end value for its direction, detaches
 * the tick and closes the window.
 */
using UnityEngine;

public class ProgressViewController : ViewController
{
    private float _total;
    private float _timer;
    private VisualLodTickNode _tickNode = new VisualLodTickNode();
    private ProgressDirType _dirType;

    public UIProgressWindow WindowScript
    {
        get
        {
            return GetScript<UIProgressWindow>();
        }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_Progress;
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

    public void InitProgress(float time, string label, string icon, string color, ProgressDirType dirType)
    {
        Open();
	    _dirType = dirType;
        WindowScript.SetProgressLabel(label);
        WindowScript.SetIcon(icon);
        
	    if (false == string.IsNullOrEmpty(color))
	    {
	        // The colour changes only when a string is given; otherwise the window keeps its
	        // current colour.
	        Color newColor = NGUIText.ParseColor(color, 0);

            WindowScript.SetProgressColor(newColor);
        }

        _total = time;
        _timer = 0;
        
        _tickNode.SetSpan(50);
        _tickNode.Attach(_OnUpdateTimer);
    }

    private void _OnUpdateTimer(int deltaTime)
    {
        _timer += deltaTime;

        // Elapsed over total, e.g. with time 2000 and ticks of 50 the 40th tick gives 1.0 and
        // calls OnEnd.
        float percent = _timer / _total;
        WindowScript.SetProgressSlider(percent, _dirType);
        
        if (_timer >= _total)
        {
            OnEnd();
        }
    }

    public void OnEnd()
    {
	    // Left-to-right bars finish at 0 and all other directions at 1.
	    if (_dirType == ProgressDirType.LeftToRight)
	    {
	        WindowScript.SetProgressSlider(0, _dirType);
        }
        else
        {
            WindowScript.SetProgressSlider(1.0f, _dirType);
        }
        _tickNode.Detach();
        Close();
    }
}
