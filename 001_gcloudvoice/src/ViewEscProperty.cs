/*
 * Tracks open views in one static list shared by all instances, so the most recently opened one
 * can be found through TopView. Start wraps a controller in a node, Open moves that node to the
 * tail, and Close unlinks it. Without Start, Open and Close do nothing.
 */
using UnityEngine;

/// <summary>
/// 通过ESC按键对当前在最上方的ViewController进行队进行关闭
/// </summary>
public class ViewEscProperty
{
    static ViDoubleLink2<ViewController> _topViewList = new ViDoubleLink2<ViewController>();
    ViDoubleLinkNode2<ViewController> CurrNode = null;

    public void Start(ViewController ctrl)
    {
        if (CurrNode != null)
        {
            CurrNode.Detach();
        }
        CurrNode = new ViDoubleLinkNode2<ViewController>();
        CurrNode.Data = ctrl;
    }

    public void Open()
    {
        if (CurrNode != null)
        {
            // Detaching before PushBack moves a reopened view to the tail rather than linking it
            // twice.
            CurrNode.Detach();

            _topViewList.PushBack(CurrNode);
        }
    }

    public void Close()
    {
        if (CurrNode != null)
        {
            CurrNode.Detach();
        }
    }

    public static ViewController TopView
    {
        get
        {
            // Returns null when no view is open.
            if (_topViewList.IsEmpty())
            {
                return null;
            }

            return _topViewList.GetTail().Data;
        }
    }
}
