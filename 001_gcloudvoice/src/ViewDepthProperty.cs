/*
 * Keeps open views in a stacking order by calling SetAsTopView on them. Two static lists are
 * shared by all instances: SORTING views in open order, and FORCE_TOP views. Each instance owns
 * one list node for its controller, made by Start; Open moves that node to the tail of its list
 * and re-raises the lists, while Close only unlinks it. Open and Close do nothing until Start has
 * run.
 */
using System;

/// <summary>
/// 维护界面的打开和关闭的优先级
/// </summary>
public class ViewDepthProperty
{
    /// <summary>
    /// Shared by every instance; the tail holds the most recently opened view.
    /// </summary>
    static ViDoubleLink2<ViewController> _viewSortingList = new ViDoubleLink2<ViewController>();
    static ViDoubleLink2<ViewController> _topViewList = new ViDoubleLink2<ViewController>();

    ViDoubleLinkNode2<ViewController> CurrLinkNode = null;
    public DepthType Type = DepthType.SORTING;

    public enum DepthType
    {
        DEFAULT = 0,

        SORTING = 1,    //按照次序控制界面的优先级
        FORCE_TOP = 2,  //强制控制界面的优先级
    }

    public void Start(ViewController View)
    {
        if (CurrLinkNode != null)
        {
            // The previous node is unlinked so the old controller leaves the lists.
            CurrLinkNode.Detach();
        }

        CurrLinkNode = new ViDoubleLinkNode2<ViewController>();
        CurrLinkNode.Data = View;
    }

    public void Open()
    {
        if (CurrLinkNode != null)
        {
            // Unlinking first lets a reopened view move to the tail instead of staying in place.
            CurrLinkNode.Detach();

            if (Type == DepthType.FORCE_TOP)
            {
                _topViewList.PushBack(CurrLinkNode);
            }
            else if (Type == DepthType.SORTING)
            {
                _viewSortingList.PushBack(CurrLinkNode);
                // Example: A and B are open in that order; reopening A gives B, A, and raising
                // from head to tail raises A last.
                _UpdateSortingViewDepth();
            }

            // Force-top views are raised after the sorted ones so they stay above them; DEFAULT
            // views join neither list.
            _UpdateTopViewDepth();
        }
    }

    public void Close()
    {
        if (CurrLinkNode != null)
        {
            CurrLinkNode.Detach();
        }
    }

    void _UpdateSortingViewDepth()
    {
        ViDoubleLinkNode2<ViewController> CurrNode = _viewSortingList.GetHead();
        while (!_viewSortingList.IsEnd(CurrNode))
        {
            ViewController Controller = CurrNode.Data;
            Controller.SetAsTopView();

            ViDoubleLink2<ViewController>.Next(ref CurrNode);
        }
    }

    void _UpdateTopViewDepth()
    {
        ViDoubleLinkNode2<ViewController> Curr = _topViewList.GetHead();
        while (!_topViewList.IsEnd(Curr))
        {
            ViewController Controller = Curr.Data;
            Controller.SetAsTopView();

            ViDoubleLink2<ViewController>.Next(ref Curr);
        }
    }
}
