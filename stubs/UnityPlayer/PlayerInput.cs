// Stands in for the Unity player's touch and key input (and the part of NGUI's UICamera that turns touches into
// messages): a user's actions, one a line, read from a text reader (the player's standard input) on a background
// thread and done in order on the main thread, one between two frames. A line waits, while the frames run, until the
// object it names is active in the hierarchy; after 30 s it is given up. Each action prints one line.
//   click <path>                  OnPress(true), OnPress(false), OnClick, as NGUI's UICamera sends a tap
//   input <path> <text>           selects the object's UIInput, types the text into it and submits it (the return key)
//   press <path>                  a touch goes down on the object's centre: OnPress(true)
//   drag <path> <dx> <dy>         the held touch moves to dx, dy pixels from the centre of the object at path (the
//                                 pressed one, or one it is dragged over): OnDragStart first, OnDragOut/OnDragOver when
//                                 the object under it changes, then OnDrag(delta) to the pressed object
//   release <path>                the held touch is lifted over the object at path: OnDragOut and OnDragEnd after a
//                                 drag, OnPress(false), and OnClick when it was not dragged and ends where it began
//   key <KeyCode>                 that key is held down for one frame
//   wait <seconds>
// A path is as GameObject.Find takes it, and a step of it may pick the n-th (from 0) of the active children that share
// a name, e.g. ".../ItemGrid/ItemTemplate(Clone)[2]"; one that holds a space is written in double quotes. Blank lines and lines
// that start with '#' are skipped.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;

public class PlayerInput
{
    const double GiveUpSeconds = 30;

    readonly ConcurrentQueue<string> _lines = new ConcurrentQueue<string>();
    readonly Stopwatch _clock = Stopwatch.StartNew();
    string _line;               // the line being done, waiting for its object
    double _lineSince;
    double _waitUntil;
    KeyCode _heldKey;
    GameObject _pressed;        // the object under the held touch when it went down
    bool _dragged;
    Vector2 _pressPosition;

    public PlayerInput(TextReader reader)
    {
        // Read apart from the frames, so that they run while a user types; a file or a pipe ends at its end.
        Thread thread = new Thread(() =>
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                _lines.Enqueue(line);
            }
        });
        thread.IsBackground = true;
        thread.Start();
    }

    /// <summary>
    /// Run between frames: lets go of the key held for the last frame, then does the next action whose object is there.
    /// </summary>
    public void Update()
    {
        if (_heldKey != KeyCode.None)
        {
            Input.SetKey(_heldKey, false);
            _heldKey = KeyCode.None;
        }
        double now = _clock.Elapsed.TotalSeconds;
        if (now < _waitUntil)
        {
            return;
        }
        while (_line == null)
        {
            string line;
            if (!_lines.TryDequeue(out line))
            {
                return;
            }
            line = line.Trim();
            if (line.Length > 0 && line[0] != '#')
            {
                _line = line;
                _lineSince = now;
            }
        }
        bool done;
        try
        {
            done = Do(_line);
        }
        catch (Exception e)
        {
            // As in Unity, an exception in a handler the touch reached is logged and the player goes on.
            UnityEngine.Debug.LogException(e);
            done = true;
        }
        if (done)
        {
            _line = null;
        }
        else if (now - _lineSince > GiveUpSeconds)
        {
            Print("gave up on '" + _line + "': nothing active there after " + GiveUpSeconds + " s");
            _line = null;
        }
    }

    // Does the line's action; false while the object it names is not (yet) active.
    bool Do(string line)
    {
        string rest = line, path = null;
        string verb = Word(ref rest);
        float seconds = 0f, dx = 0f, dy = 0f;
        KeyCode key = KeyCode.None;
        bool read;
        switch (verb)
        {
            case "wait":
                read = float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds);
                break;
            case "key":
                read = Enum.TryParse(rest.Trim(), true, out key);
                break;
            case "drag":
                read = (path = Word(ref rest)) != null && float.TryParse(Word(ref rest), NumberStyles.Float, CultureInfo.InvariantCulture, out dx)
                    && float.TryParse(Word(ref rest), NumberStyles.Float, CultureInfo.InvariantCulture, out dy);
                break;
            case "click":
            case "input":
            case "press":
            case "release":
                read = (path = Word(ref rest)) != null;
                break;
            default:
                read = false;
                break;
        }
        if (!read)
        {
            Print("cannot read '" + line + "'");
            return true;
        }
        if (verb == "wait")
        {
            _waitUntil = _clock.Elapsed.TotalSeconds + seconds;
            Print("wait " + seconds + " s");
            return true;
        }
        if (verb == "key")
        {
            Input.SetKey(key, true);
            _heldKey = key;
            Print("key " + key);
            return true;
        }
        if (_pressed == null && (verb == "drag" || verb == "release"))
        {
            Print(verb + " " + path + ": no touch is held");
            return true;
        }
        GameObject go = Find(path);
        if (go == null)
        {
            return false;
        }
        switch (verb)
        {
            case "click":
                Print("click " + path);
                Press(go);
                Release(go);
                break;
            case "input":
                UIInput field = go.GetComponent<UIInput>();
                string text = rest.Trim();
                if (field == null)
                {
                    Print("input " + path + ": it has no UIInput");
                    break;
                }
                Print("input " + path + ": " + text);
                go.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver);
                field.value = text;
                field.Submit();
                break;
            case "press":
                Print("press " + path);
                Press(go);
                break;
            case "drag":
                Print("drag " + path + " " + dx + " " + dy);
                Drag(go, new Vector2(dx, dy));
                break;
            case "release":
                Print("release " + path);
                Release(go);
                break;
        }
        return true;
    }

    void Press(GameObject go)
    {
        _pressed = go;
        _dragged = false;
        _pressPosition = ScreenPosition(go);
        MoveTouch(_pressPosition, go);
        Send(go, "OnPress", true);
    }

    void Drag(GameObject over, Vector2 offset)
    {
        Vector2 delta = ScreenPosition(over) + offset - UICamera.currentTouch.pos;
        GameObject last = UICamera.hoveredObject;
        MoveTouch(UICamera.currentTouch.pos + delta, over);
        if (!_dragged)
        {
            _dragged = true;
            Send(_pressed, "OnDragStart", null);
        }
        if (over != last)
        {
            Send(last, "OnDragOut", _pressed);
            Send(over, "OnDragOver", _pressed);
        }
        Send(_pressed, "OnDrag", delta);
    }

    void Release(GameObject over)
    {
        GameObject pressed = _pressed;
        _pressed = null;
        UICamera.hoveredObject = over;
        if (_dragged)
        {
            Send(over, "OnDragOut", pressed);
            Send(pressed, "OnDragEnd", null);
        }
        Send(pressed, "OnPress", false);
        if (!_dragged && over == pressed)
        {
            Send(pressed, "OnClick", null);
        }
    }

    // The touch's state as UICamera holds it for the event handlers.
    void MoveTouch(Vector2 position, GameObject over)
    {
        UICamera.currentTouch.pos = position;
        UICamera.currentTouch.totalDelta = position - _pressPosition;
        UICamera.lastEventPosition = position;
        UICamera.hoveredObject = over;
    }

    static Vector2 ScreenPosition(GameObject go)
    {
        return GlobalGameObject.Instance.UICamera.WorldToScreenPoint(go.transform.position);
    }

    // As NGUI's UICamera notifies: only an active object gets the message.
    static void Send(GameObject go, string message, object value)
    {
        if (go != null && go.activeInHierarchy)
        {
            go.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
        }
    }

    // GameObject.Find, where a step "name[n]" is the n-th active child of that name (list items are clones of one name).
    static GameObject Find(string path)
    {
        int open = path.IndexOf('[');
        if (open < 0)
        {
            return GameObject.Find(path);
        }
        int cut = path.LastIndexOf('/', open);
        GameObject go = cut < 0 ? null : GameObject.Find(path.Substring(0, cut));
        if (go == null)
        {
            return null;
        }
        Transform t = go.transform;
        foreach (string step in path.Substring(cut + 1).Split('/'))
        {
            int bracket = step.IndexOf('['), index = 0;
            if (bracket >= 0 && !int.TryParse(step.Substring(bracket + 1).TrimEnd(']'), out index))
            {
                return null;
            }
            string name = bracket < 0 ? step : step.Substring(0, bracket);
            Transform next = null;
            foreach (Transform child in t)
            {
                if (child.name == name && child.gameObject.activeInHierarchy && index-- == 0)
                {
                    next = child;
                    break;
                }
            }
            if (next == null)
            {
                return null;
            }
            t = next;
        }
        return t.gameObject;
    }

    // Takes the next word, or "a quoted one", off the front of rest; null when none is left.
    static string Word(ref string rest)
    {
        rest = rest.TrimStart();
        if (rest.Length == 0)
        {
            return null;
        }
        bool quoted = rest[0] == '"';
        int end = quoted ? rest.IndexOf('"', 1) : rest.IndexOfAny(new[] { ' ', '\t' });
        if (end < 0)
        {
            end = rest.Length;
        }
        string word = quoted ? rest.Substring(1, Math.Max(end - 1, 0)) : rest.Substring(0, end);
        rest = rest.Substring(Math.Min(end + (quoted ? 1 : 0), rest.Length));
        return word;
    }

    static void Print(string text)
    {
        Console.WriteLine("UnityPlayer: " + text);
    }
}
