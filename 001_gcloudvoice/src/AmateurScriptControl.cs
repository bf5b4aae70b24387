using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs one tutorial main line in the tutorial window (UIAmateurWindow): its steps one after
/// another, each the Amateur* script that AmateurSctiptFactory adds to AmateurManager's object. A
/// step ends when its script raises CompleteEvent; a step that runs longer than the time-out is
/// completed, if the script allows it. The last step hands the line back to AmateurManager.
/// </summary>
public class AmateurScriptControl : ViewController
{
    /// <summary>
    /// Seconds a step may run before it is completed for the player.
    /// </summary>
    public static ViConstValue<float> VALUE_AmateurStepTimeOut = new ViConstValue<float>("AmateurStepTimeOut", 60f);

    /// <summary>
    /// The tutorial window's object while it is loaded; the steps dim the screen through its mask.
    /// </summary>
    public static GameObject FormGuideMask { get; private set; }

    AmateurMainLineConf _mainLine;
    List<AmateurScriptConf> _steps;
    int _stepIndex;
    AmateurBaseScript _script;
    float _timeOut;

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_Amateur;
        return base.Start();
    }

    public UIAmateurWindow WindowScript
    {
        get { return GetScript<UIAmateurWindow>(); }
    }

    public AmateurMainLineConf MainLine
    {
        get { return _mainLine; }
    }

    protected override void OnWindowLoad()
    {
        base.OnWindowLoad();
        FormGuideMask = WindowObj;
    }

    public override void Destroy()
    {
        Stop();
        base.Destroy();
        FormGuideMask = null;
    }

    /// <summary>
    /// Opens the window and runs the line's steps from startIndex; the first one starts once the
    /// window shows.
    /// </summary>
    public void Run(AmateurMainLineConf mainLine, int startIndex)
    {
        _mainLine = mainLine;
        _steps = Singleton<AmateurDataManager>.instance.GetScriptList(mainLine.ID);
        _stepIndex = startIndex;
        if (IsShow())
        {
            RunStep();
        }
        else
        {
            OnWhenOpenCallback = RunStep;
            Open();
        }
    }

    void RunStep()
    {
        while (_mainLine != null)
        {
            if (_steps == null || _stepIndex >= _steps.Count)
            {
                AmateurMainLineConf mainLine = _mainLine;
                _mainLine = null;
                Close();
                AmateurManager.Instance.OnMainLineComplete(mainLine);
                return;
            }

            AmateurScriptConf conf = _steps[_stepIndex];
            AmateurBaseScript script = AmateurSctiptFactory.AddScript((AmateurScriptType)conf.wType.Value, AmateurManager.Instance.gameObject);
            // A step type without a script is passed over.
            if (script == null)
            {
                ++_stepIndex;
                continue;
            }
            script.SetData(conf);
            script.CompleteEvent += delegate { OnStepComplete(script); };
            _script = script;
            ResetTimeOutTimer();
            return;
        }
    }

    void OnStepComplete(AmateurBaseScript script)
    {
        // Only the current step's script moves the line on.
        if (script != _script)
        {
            return;
        }
        RemoveScript();
        ++_stepIndex;
        RunStep();
    }

    void RemoveScript()
    {
        if (_script != null)
        {
            Object.Destroy(_script);
            _script = null;
        }
    }

    /// <summary>
    /// Leaves the line where it is, without completing it, and closes the window.
    /// </summary>
    public void Stop()
    {
        if (_script != null)
        {
            _script.Stop();
            RemoveScript();
        }
        _mainLine = null;
        _steps = null;
        Close();
    }

    public void SkipStep()
    {
        if (_script != null)
        {
            _script.ForceCompleteStep();
        }
    }

    public void ResetTimeOutTimer()
    {
        _timeOut = VALUE_AmateurStepTimeOut.Value;
    }

    /// <summary>
    /// While a step moves the camera by itself: a clear mask with no click handler takes every click,
    /// so the rest of the UI does not react.
    /// </summary>
    public void DisableOtherUIEvent()
    {
        UIAmateurWindow window = WindowScript;
        if (window != null)
        {
            window.ClearClickAnyWhereEvent();
            window.SetMaskTransparency(0f);
        }
    }

    public void Update(float deltaTime)
    {
        if (_script == null)
        {
            return;
        }
        _timeOut -= deltaTime;
        if (_timeOut <= 0 && _script.IsTimeOutSkip())
        {
            _script.ForceCompleteStep();
        }
    }
}
