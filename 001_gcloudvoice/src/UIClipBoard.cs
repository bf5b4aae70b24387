/*
 * Puts text on the system clipboard through a lazily created shared instance, using a new
 * TextEditor each time that selects all of the text and copies it.
 */
using UnityEngine;

public class UIClipBoard
{

    //**单例模式	 
    public UIClipBoard() { }
    private static UIClipBoard _Clipboard = null;
    public static UIClipBoard Instance
    {
        get
        {
            if (_Clipboard == null)
            {
                _Clipboard = new UIClipBoard();
            }
            return _Clipboard;
        }
    }

    public void CopyText(string text)
    {
        TextEditor _editor = new TextEditor();
        _editor.text = text;
        _editor.SelectAll();
        _editor.Copy();
    }
}
