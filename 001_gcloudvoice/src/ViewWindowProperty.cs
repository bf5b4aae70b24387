/*
 * Binds a window GameObject to its UIBaseWindow script and shows or hides the window through that
 * script. SetWindow keeps the first object and script it gets, Open and Close do nothing until a
 * script is bound, and Destroy drops both the script and the object.
 */
using UnityEngine;

public class ViewWindowProperty
{
    public GameObject WindowObj = null;
    UIBaseWindow _script = null;

    public UIBaseWindow Script
    {
        get { return _script; }
    }

    public void SetWindow(object window)
    {
        if (WindowObj == null)
        {
            // The object is stored only once; later calls keep the first one.
            WindowObj = window as GameObject;
        }

        if (Script == null)
        {
            // The root is activated before the search, since GetComponentInChildren skips inactive
            // objects by default.
            WindowObj.SetActive(true);

            _script = WindowObj.GetComponentInChildren<UIBaseWindow>();
            if (_script == null)
            {
                // With no script, the window stays unbound: IsShow reports false and Open and
                // Close do nothing.
                ViDebuger.Error(WindowObj.name + "window's Script is null, Then Initializtion error");
                return;
            }

            _script.Initialize();
        }
    }

    public T GetWindowScript<T>() where T : UIBaseWindow
    {
        // Returns null when the bound script is not of type T.
        return _script as T;
    }

    public void Open()
    {
        if (_script != null)
        {
            _script.Show();
        }
    }

    public void Close()
    {
        if (_script != null)
        {
            _script.Hide();
        }
    }

    public void Destroy()
    {
        _script = null;
        UnityAssisstant.Destroy(ref WindowObj);
    }
}
