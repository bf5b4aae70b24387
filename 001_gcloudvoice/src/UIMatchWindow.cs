/*
 * Match-found window where players accept or cancel. It shows one ready marker per slot, a
 * "ready/total" count and a countdown. Init turns every marker off and sets the count to 0 out of
 * the match list size, and each Show replays the entry tweens.
 */
using UnityEngine;

public class UIMatchWindow : UIBaseWindow
{
    public UIDelegate.Dele OnAcceptClickCallback;
    public UIDelegate.Dele OnCancelClickCallback;

    public UISprite[] PointSprites;
    public UILabel PlayerReadyLabel;
    public UILabel TimeLabel;

    public UITweener[] Tweens;

    public override void Show()
    {
        base.Show();
        UIHelp.PlayTweens(Tweens);
    }

    public void OnAcceptClickMsg()
    {
        if (OnAcceptClickCallback != null)
        {
            OnAcceptClickCallback();
        }
    }

    public void OnCancelClickMsg()
    {
        if (OnCancelClickCallback != null)
        {
            OnCancelClickCallback();
        }
    }

    public void SetTimeLabel(int time)
    {
        TimeLabel.text = time.ToString();
    }

    /// <summary>
    /// Indexes outside 0 to PointSprites.Length-1 are ignored, so players beyond the marker count
    /// never show a marker.
    /// </summary>
    public void SetMatchPlayerState(int idx, bool isReady)
    {
        if (idx < 0 || idx > PointSprites.Length - 1)
        {
            return;
        }

        PointSprites[idx].enabled = isReady;
    }

    /// <summary>
    /// For example, 3 of 10 players ready shows "3/10".
    /// </summary>
    public void SetAcceptPlayerCount(int playerReadCount,int allPlayerCount)
    {
        PlayerReadyLabel.text = string.Format("{0}/{1}",playerReadCount,allPlayerCount);
    }

    void SetTeamPlayerCount(int teamPlayerCount)
    {
    }

    /// <summary>
    /// Resets the ready count to 0 out of matchList.Count and turns every marker off, whatever the
    /// match size.
    /// </summary>
    public void Init(int factionCount, int factionMemberCount, ViReceiveDataArray<ReceiveDataSpaceMatchReadyProperty, SpaceMatchReadyProperty> matchList)
    {
        SetTeamPlayerCount(factionMemberCount);
        SetAcceptPlayerCount(0, matchList.Count);
        for(int i = 0; i < PointSprites.Length; ++i)
        {
            PointSprites[i].enabled = false;
        }
    }
}
