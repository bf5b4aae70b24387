/*
 * Base class for debug test components. A subclass registers named callbacks with AddAction,
 * typically from its Start. OnGUI then draws one button per name in a grid and calls the callback
 * when that button is clicked.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class OnGUITestBase : MonoBehaviour
{
    private int startX = 0;
    private int startY = 0;

    private int width = 120;
    private int height = 30;
    private int xCount = 5;

    private int spaceX = 20;
    private int spaceY = 15;


    public int ActionCount
    {
        // Reports 0 until the first AddAction creates the dictionary.
        get { return namedAction == null ? 0 : namedAction.Count; }
    }
    private Dictionary<string, System.Action> namedAction;

    public abstract void Start();

    public void AddAction(string name, System.Action dele)
    {
        if (namedAction == null)
        {
            namedAction = new Dictionary<string, System.Action>();
        }
        // Dictionary.Add throws on a repeated name, so every button name must be unique.
        namedAction.Add(name, dele);
    }

    protected virtual void OnGUI()
    {
        if (namedAction == null || namedAction.Count < 1)
        {
            return;
        }

        Dictionary<string, System.Action>.Enumerator enumerator = namedAction.GetEnumerator();
        int tempX = -1;
        int tempWay = 0;
        while (enumerator.MoveNext())
        {
            tempX = tempX + 1;
            // Columns run from 0 to xCount, so a row holds six buttons; for example, the seventh
            // lands at column 0, row 1, drawn at (0, 45).
            if (tempX > xCount)
            {
                tempX = 0;
                tempWay = tempWay + 1;
            }
            int x = startX + tempX * (width + spaceX);
            int y = startY + tempWay * (height + spaceY);
            Rect rect = new Rect(x, y, width, height);
            if (GUI.Button(rect, enumerator.Current.Key))
            {
                if (enumerator.Current.Value != null)
                {
                    enumerator.Current.Value();
                }
            }
        }
    }
}
