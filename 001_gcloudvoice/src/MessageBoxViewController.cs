/*
 * Shows message boxes one at a time from a first-in, first-out queue. The public Show queues a
 * title, a text and two optional callbacks, then opens the window. PrepareWhenOpen takes the first
 * entry, and while more are waiting each Close loads the next entry into the same window instead
 * of closing it. The window only closes once the queue is empty. The current entry's callbacks are
 * kept in two fields, and a button is shown only when its callback is set.
 */
using System.Collections.Generic;
using Vi.Assist;
using Vi.Core.GameLogic;

/// <summary>
/// Queued payload for one message box; a null callback hides the matching button.
/// </summary>
public struct UIMessageBoxStruct
{
    public string Title;
    public string Text;
    public Callback ApplyCallback;
    public Callback CancelCallback;

    public UIMessageBoxStruct(string title, string text, Callback applyCallback, Callback cancelCallback)
    {
        Title = title;
        Text = text;
        ApplyCallback = applyCallback;
        CancelCallback = cancelCallback;
    }
}

public class MessageBoxViewController : ViewController
{
    private Callback _cancelCallback;
    private Callback _applyCallback;
    /// <summary>
    /// Pending messages: Show adds to the tail, and PrepareWhenOpen and Close take from the head.
    /// </summary>
    private Queue<UIMessageBoxStruct> _messQueue = new Queue<UIMessageBoxStruct>();

    #region 属性(Property)
    public UIMessageBoxWindow WindowScript
    {
        get { return GetScript<UIMessageBoxWindow>(); }
    }
    #endregion

    #region 方法(Method)
    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_MessageBox;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
        // Opened with nothing queued, the window closes again at once.
        if (_messQueue.Count != 0)
        {
            UIMessageBoxStruct data = _messQueue.Dequeue();
            Show(ref data);
        }
        else
        {
            Close();
        }
    }

    public override bool Close()
    {
        // While the window is visible and more messages are waiting, the next one replaces the
        // current one and true is returned without closing.
        if (IsShow() && _messQueue.Count != 0)
        {
            _cancelCallback = null;
            _applyCallback = null;
            UIMessageBoxStruct data = _messQueue.Dequeue();
            Show(ref data);
            return true;
        }
        else
        {
            return base.Close();
        }
    }
    #endregion

    #region 私有方法-绑定回调事件(Method-Bind CallBack Event)
    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnCancelClickCallback += _OnCancelCallback;
        WindowScript.OnApplyClickCallback += _OnApplyCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        WindowScript.OnCancelClickCallback -= _OnCancelCallback;
        WindowScript.OnApplyClickCallback -= _OnApplyCallback;
    }

    public void Show(string title, string text, Callback applyCallback, Callback cancelCallback)
    {
        _messQueue.Enqueue(new UIMessageBoxStruct(title, text, applyCallback, cancelCallback));
        Open();
    }

    private void Show(ref UIMessageBoxStruct data)
    {
        _applyCallback = data.ApplyCallback;
        _cancelCallback = data.CancelCallback;
        WindowScript.SetData(data.Title, data.Text);
        // Each button's visibility follows its callback, so a message with only an apply callback
        // shows just the apply button.
        WindowScript.SetBtnsVisual(_applyCallback == null ? false : true, _cancelCallback == null ? false : true);
        WindowScript.PlayTween();
    }

    private void _OnCancelCallback()
    {
        // The callback runs before Close, so a Show called from inside it is queued first; Close
        // then displays that entry instead of closing the window.
        if (_cancelCallback != null)
        {
            _cancelCallback.Exec();
            _cancelCallback = null;
        }
        Close();
    }

    private void _OnApplyCallback()
    {
        if (_applyCallback != null)
        {
            _applyCallback.Exec();
            _applyCallback = null;
        }
        Close();
    }
    #endregion
}
