/*
 * Runs an in-game debug console. SetLogLabel adds each log line to an all-logs grid and to one of
 * three per-type grids (log, warning, error), and per-type counts are shown in LogLabels. Only one
 * grid is active at a time, chosen through OnMenuClickMsg, and ResetScrolleViewPos places the
 * scroll view from the summed heights of that grid's tracked labels. A toggle shows or hides the
 * log panel, the input field and the alpha slider, and sets InputManager.Instance.Active the
 * opposite way. Submitted text goes to OnSendCallback and into a ChatInputRecord that Update lets
 * the arrow keys browse.
 */
using System.Collections.Generic;
using UnityEngine;

// 界面数据类
public class UIDebugWindow : UIBaseWindow
{
    public UIDelegate.Dele<string> OnSendCallback;
    public UIDelegate.Dele OnClearCallback;

    // 代码数据节点
    public UIScrollView ScrollView;
    public UILabel[] LogLabels; //分别代表输出 0Log  1Warring 2Error
    public GameObject LogLabelTemplate;
    public Transform GridLogAll;
    public Transform GridLog;
    public Transform GridWarning;
    public Transform GridError;
    public GameObject LogPanelGo;
    public GameObject InputPart;
    public UIInput TextInput;
    public UISlider AphaSlider;
    public UILabel FPSLabel;

    /// <summary>
    /// Whether the log panel part is shown. It starts false, so Initialize hides the panel.
    /// </summary>
    private bool _partVisible;

    /// <summary>
    /// The grid currently displayed; Clear and ResetScrolleViewPos act on this one.
    /// </summary>
    private Transform _currentLogRoot;
    /// <summary>
    /// Labels tracked per grid, keyed by the four grid transforms that Initialize registers. Their
    /// heights are summed for scroll placement, and Clear empties the list.
    /// </summary>
    private Dictionary<Transform, List<UILabel>> _allLogs = new Dictionary<Transform, List<UILabel>>();
    // 日志计数
    private int[] _logCount = new int[3];
    // 输入记录
    private ChatInputRecord _inputRecord = new ChatInputRecord();
    /// <summary>
    /// Type chosen from the menu. Clear uses it to pick which per-type grid and count to reset.
    /// </summary>
    private LogType _logType = LogType.Log;

    public UIDebugWindow()
    {

    }

    public override void Initialize()
    {
        // Starts on the all-logs grid; the three per-type grids are deactivated below.
        _currentLogRoot = GridLogAll;
        SetLogVisible(_partVisible);
        UIHelp.UpdateSlider(AphaSlider, 0.8f);

        base.Initialize();

        GridLog.gameObject.SetActive(false);
        GridWarning.gameObject.SetActive(false);
        GridError.gameObject.SetActive(false);
        // A grid needs an entry here, or CreateLabel and ResetScrolleViewPos skip height tracking
        // for it.
        _allLogs[GridLogAll] = new List<UILabel>();
        _allLogs[GridLog] = new List<UILabel>();
        _allLogs[GridWarning] = new List<UILabel>();
        _allLogs[GridError] = new List<UILabel>();
    }

    public override void Show()
    {
        base.Show();
        // Re-applies the slider's alpha each time the window opens.
        SetLogPanelAlpha(AphaSlider.value);
    }

    public override void Hide()
    {
        // -- 如果直接在UI里用到这个函数，不复写这个（X）按钮无效
        // 得先将自己设置为不可见，然后告诉上层要弄的界面隐藏了，而不是直接隐藏
        if (_partVisible)
        {
            // Closing while the panel part is open turns InputManager input back on, reversing
            // what OnToggleDebugMsg did when it opened the panel.
            InputManager.Instance.Active = true;
        }
        _partVisible = false;
        base.Hide();
    }

    // 清除日志
    public void Clear()
    {
        List<UILabel> logLabel;
        // Only the displayed grid's tracked labels are cleared. On the all-logs grid its children
        // are destroyed and the per-type counts are kept. On a per-type grid, the grid chosen by
        // _logType is emptied and its count set to 0.
        if (_allLogs.TryGetValue(_currentLogRoot, out logLabel))
        {
            logLabel.Clear();
        }

        if (_currentLogRoot == GridLogAll)
        {
            NGUITools.DestroyChildren(GridLogAll);
        }
        else
        {
            switch (_logType)
            {
                case LogType.Log:
                    NGUITools.DestroyChildren(GridLog);
                    _logCount[0] = 0;
                    break;
                case LogType.Warning:
                    NGUITools.DestroyChildren(GridWarning);
                    _logCount[1] = 0;
                    break;
                case LogType.Error:
                    NGUITools.DestroyChildren(GridError);
                    _logCount[2] = 0;
                    break;
            }
        }
        ShowLogCount();
    }

    public void SetLogVisible(bool visible)
    {
        LogPanelGo.SetActive(visible);
        InputPart.SetActive(visible);
        AphaSlider.gameObject.SetActive(visible);
        if (visible)
        {
            // Showing the panel places the scroll view from the current grid's label heights.
            ResetScrolleViewPos();
        }
    }

    public void SetFPS(string text)
    {
        FPSLabel.text = text;
    }

    public void SetLogPanelAlpha(float value)
    {
        // Only the sprite's alpha changes. If LogPanelGo has no UISprite, nothing happens.
        UISprite MsgBoard = LogPanelGo.GetComponent<UISprite>();
        if (MsgBoard != null)
        {
            Color c = MsgBoard.color;
            c.a = value;
            MsgBoard.color = c;
        }
    }

    public void SetLogLabel(string text, LogType type)
    {
        // LogType values other than Log and Warning, such as Assert or Exception, go to the error
        // grid and count.
        Transform parent = GridError;
        switch (type)
        {
            case LogType.Log:
                parent = GridLog;
                _logCount[0]++;
                break;
            case LogType.Warning:
                parent = GridWarning;
                _logCount[1]++;
                break;
            case LogType.Error:
                parent = GridError;
                _logCount[2]++;
                break;
            default:
                parent = GridError;
                _logCount[2]++;
                break;
        }

        // Each line is written twice: once to the all-logs grid and once to its type grid.
        CreateLabel(GridLogAll, text);
        CreateLabel(parent, text);
        ShowLogCount();
    }

    private void CreateLabel(Transform tranTarget, string text)
    {
        UILabel label = null;
        // The first label keeps the template's position. Each later label goes one label height
        // below the previous last child, so lines stack downward: a previous child at y -40 with
        // label height 20 puts the new one at y -60.
        if (tranTarget.childCount == 0 )
        {
            label = UnityAssisstant.InstantiateAsChild(LogLabelTemplate, tranTarget).GetComponent<UILabel>();
            label.text = text;
        }
        else
        {
            Transform beforeChild = tranTarget.GetChild(tranTarget.childCount - 1);
            label = UnityAssisstant.InstantiateAsChild(LogLabelTemplate, tranTarget).GetComponent<UILabel>();
            label.text = text;
            if (beforeChild != null)
            {
                Vector3 pos = new Vector3(beforeChild.localPosition.x, beforeChild.localPosition.y - label.height);
                label.transform.localPosition = pos;
            }
            
            List<UILabel> lstLogLabel = null;
            if (_allLogs.TryGetValue(tranTarget, out lstLogLabel))
            {
                lstLogLabel.Add(label);
            }
            ResetScrolleViewPos();
        }
    }

    private void ShowLogCount()
    {
        // Stops at the shorter of the count array and the label array, so fewer than three labels
        // still works.
        for (int i = 0; i < _logCount.Length && i < LogLabels.Length; i++)
        {
            LogLabels[i].text = _logCount[i].ToString();
        }
    }

    private void ResetScrolleViewPos()
    {
        // Sums the tracked label heights of the displayed grid and offsets the panel and its clip
        // by that total against a fixed 700-unit base. A total of 100 gives localPosition y -600
        // and clip y -800.
        int height = 0;
        List<UILabel> lstLogLabel = null;
        if (_allLogs.TryGetValue(_currentLogRoot, out lstLogLabel))
        {
            for (int i = 0; i < lstLogLabel.Count; i++)
            {
                height += lstLogLabel[i].height;
            }
        }

        ScrollView.transform.localPosition = new Vector2(0f, height - 700);
        ScrollView.panel.clipOffset = new Vector2(0f, -height - 700);
    }
    #region -- 逻辑与表现事件处理---------------

    public void OnToggleDebugMsg()
    {
        // Active takes the old visibility before the flip, so input is switched off when the panel
        // opens and on when it closes.
        InputManager.Instance.Active = _partVisible;
        _partVisible = !_partVisible;
        SetLogVisible(_partVisible);
    }

    public void OnAphaSliderChangeMsg()
    {
        SetLogPanelAlpha(AphaSlider.value);
    }

    public void OnInputSubmitMsg()
    {
        string str = TextInput.value;
        // Without a listener or with empty text nothing happens. Otherwise the text is sent,
        // cleared from the field and stored in the history.
        if (OnSendCallback != null && !string.IsNullOrEmpty(str))
        {
            OnSendCallback(str);
            TextInput.value = string.Empty;
            _inputRecord.AddRecord(str);
        }
    }

    public void OnClearMsg()
    {
        if (OnClearCallback != null)
        {
            OnClearCallback();
        }
    }

    public void OnMenuClickMsg(GameObject go)
    {
        // The clicked object's name carries the option: 0 is log, 1 is warning, 2 is error and 3
        // is all. Names must parse as integers, or int.Parse throws.
        int optID = int.Parse(go.name);
        switch (optID)
        {
            case 0:
                _logType = LogType.Log;
                ToggleLogGrid(GridLog);
                break;
            case 1:
                _logType = LogType.Warning;
                ToggleLogGrid(GridWarning);
                break;
            case 2:
                _logType = LogType.Error;
                ToggleLogGrid(GridError);
                break;
            case 3:
                // The all-logs option also sets _logType to Error, but Clear does not read the
                // type while on that grid.
                _logType = LogType.Error;
                ToggleLogGrid(GridLogAll);
                break;
            default:
                break;
        }
    }

    private void ToggleLogGrid(Transform tranTarget)
    {
        // Deactivates every grid and then activates the target, so exactly one shows, then
        // re-places the scroll view for it.
        _currentLogRoot = tranTarget;
        GridLogAll.gameObject.SetActive(false);
        GridLog.gameObject.SetActive(false);
        GridWarning.gameObject.SetActive(false);
        GridError.gameObject.SetActive(false);
        tranTarget.gameObject.SetActive(true);
        ResetScrolleViewPos();
    }
    // 上下键处理，切换到发送历史记录
    private void Update()
    {
        // While the input is focused, Up and Down replace the field with the previous or next
        // history entry.
        if (TextInput.isSelected)
        {
            if (Input.GetKeyUp(KeyCode.UpArrow))
            {
                TextInput.value = _inputRecord.UpRecord(string.Empty);
            }
            else if (Input.GetKeyUp(KeyCode.DownArrow))
            {
                TextInput.value = _inputRecord.DownRecord(string.Empty);
            }
        }

        // enter
        if (Input.GetKeyUp(KeyCode.KeypadEnter) || Input.GetKeyUp(KeyCode.Return))
        {
            // 输入开启默认状态
            if (string.IsNullOrEmpty(TextInput.value))
            {
                // Enter on an empty field toggles focus; with text present it submits and drops
                // focus.
                TextInput.isSelected = !TextInput.isSelected;
            }
            else
            {
                OnInputSubmitMsg();
                TextInput.isSelected = false;
            }
        }
    }
    #endregion
}
