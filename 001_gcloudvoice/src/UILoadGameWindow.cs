/*
 * Builds the pre-game loading screen, with one item per player showing loading progress, hero and
 * name. The first faction goes into the left grid and every other faction into the right. Init
 * rebuilds the items and asks both grids to reposition; when the right grid reports it has
 * repositioned, SetPos slides the items in from the sides with staggered tweens. Player indexes
 * follow creation order, left-faction items first.
 */
using UnityEngine;
using System.Collections.Generic;

public class UILoadGameWindow : UIBaseWindow 
{
    public GameObject LeftLoadGameTemplate;
    public GameObject RightLoadGameTemplate;
    public UIGrid LeftRoot;
    public UIGrid RightRoot;

    /// <summary>
    /// Items in creation order; indexes 0 to factionTeamCount-1 are left-side items and the rest
    /// are right-side.
    /// </summary>
    List<LoadGameItemScript> _allPlayerList = new List<LoadGameItemScript>();
    /// <summary>
    /// Starting x offset for SetPos, chosen by Init from the team size.
    /// </summary>
    int _len;
    public override void Initialize(){
        base.Initialize();
        UIHelp.UpdateObjectVisible(LeftLoadGameTemplate, false);
        UIHelp.UpdateObjectVisible(RightLoadGameTemplate, false);
    }
    public void Init(int factionCount , int factionTeamCount )
	{
        // For example, 2 factions of 3 make 6 items: i = 0–2 go left and i = 3–5 go right.
        int totalCnt = factionCount * factionTeamCount;
        NGUITools.DestroyChildren( LeftRoot.transform );
        NGUITools.DestroyChildren(RightRoot.transform);
        _allPlayerList.Clear();
		for( int i=0; i<totalCnt; ++i)
		{
            bool isfaction1 = i < factionTeamCount ? true : false;
            AddPlayer(isfaction1);
		}
        LeftRoot.repositionNow = true;
        RightRoot.repositionNow = true;

        // SetPos is hooked only to the right grid's reposition, so the custom layout runs once
        // that grid has laid out its children.
        RightRoot.onReposition = SetPos;

        // The offset grows by 33 for each extra member. With 3 members it is 66, so SetPos places
        // the left items at x = 66, 0 and -66, centred on 0. Sizes outside 1–5 get 0.
        switch( factionTeamCount )
        {
            case 1:
                _len = 0;
                break;
            case 2:
                _len = 33;
                break; 
            case 3:
                _len = 66;
                break;
            case 4:
                _len = 99;
                break;
            case 5:
                _len = 132;
                break;
            default:
                _len = 0;
                break;
        }
    }
    /// <summary>
    /// Overwrites each item's x and keeps its grid y. Left items start at _len, step -66 and tween
    /// in from 500 further left. Right children are walked from the last one, start at -_len, step
    /// +66 and come in from 500 to the right. On each side the tween delay grows by 0.1 s per item.
    /// </summary>
    void SetPos()
    {
        int xpos = _len;
        float delay = 0;
        for (int i = 0; i < LeftRoot.transform.childCount; ++i)
        {
            var tf = LeftRoot.transform.GetChild(i);
            if (tf == null)
            {
                continue;
            }
            var rootpos = tf.localPosition;

            var item = LeftRoot.transform.GetChild(i).GetComponent<LoadGameItemScript>();
            if (item == null)
            {
                continue;
            }
            Vector3 pos = new Vector3(xpos , rootpos.y);
            item.TweenPos.from = new Vector3(pos.x - 500, pos.y);
            item.TweenPos.to = pos;
            item.TweenPos.delay = delay;
            item.TweenA.delay = delay;
            delay += 0.1f;
            item.PlayTween();

            xpos = xpos - 66;
        }
      xpos = -_len;
      delay = 0;

        for (int i = RightRoot.transform.childCount - 1; i >= 0; --i)
        {
            var tf = RightRoot.transform.GetChild(i);
            if (tf == null)
            {
                continue;
            }
            var rootpos = tf.localPosition;

            var item = tf.GetComponent<LoadGameItemScript>();
            if (item == null)
            {
                continue;
            }
            Vector3 pos = new Vector3(xpos, rootpos.y);
            item.TweenPos.from = new Vector3(pos.x + 500, pos.y);
            item.TweenPos.to = pos;
            item.TweenPos.delay = delay;
            item.TweenA.delay = delay;
            delay += 0.1f;
            item.PlayTween();
            xpos = xpos + 66;
        }
    }
		public void AddPlayer(bool isfaction1)
	{
		GameObject cell = null;
		if (isfaction1)
		{
			cell = UnityAssisstant.InstantiateAsChild(LeftLoadGameTemplate, LeftRoot.transform);
		}
		else
		{
	        cell = UnityAssisstant.InstantiateAsChild(RightLoadGameTemplate, RightRoot.transform);
		}
        LoadGameItemScript script = cell.GetComponent<LoadGameItemScript>();
        _allPlayerList.Add(script);
	}
    /// <summary>
    /// Removes the items but keeps _len and the onReposition hook from the last Init.
    /// </summary>
    public void Rest()
    {
        NGUITools.DestroyChildren(LeftRoot.transform);
        NGUITools.DestroyChildren(RightRoot.transform);
        _allPlayerList.Clear();
    }
	/// <summary>
	/// An index at or past the item count is ignored; the two setters below check it the same way.
	/// </summary>
	public void UpdateLoading(int playerIndex, float perc)
	{
        if (playerIndex < _allPlayerList.Count)
        {
            _allPlayerList[playerIndex].UpdateLoading(perc);
        }
	}
    public void SetHeroId(int playerIndex, int heroID)
    {
        if (playerIndex < _allPlayerList.Count)
        {
            _allPlayerList[playerIndex].SetHeroId(heroID);
        }
    }

    public void SetName(int playerIndex, string name)
    {
        if (playerIndex < _allPlayerList.Count)
        {
            _allPlayerList[playerIndex].SetName(name);
        }
    }
}
