/*
 * Plays kill announcements one at a time from a queue. AddData enqueues the entry and activates
 * the object, and PlayKillShow returns at once while one is already playing. OnTweenCloseFinish
 * clears the playing flag, then plays the next entry or deactivates the object once the queue is
 * empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class KillDataScript : MonoBehaviour
{
    public UILabel MidDesLabel;

    public UISprite LeftFrame;
    public UISprite RightFrame;

    public UISprite LeftPlayerIcon;
    public UISprite RightPlayerIcon;

    public UITweener TweenKill;
    public UITweener TweenClose;

    bool _isPlay;

    Queue<UIKillDataStruct> _queueData = new Queue<UIKillDataStruct>();

    public void AddData(ref UIKillDataStruct data)
    {
        _queueData.Enqueue(data);
        gameObject.SetActive(true);
        PlayKillShow();
    }

    void PlayKillShow()
    {
        if(_isPlay)
        {
            return;
        }

        _isPlay = true;
        // Every caller enqueues or checks Count first, so the queue is never empty here.
        UIKillDataStruct data = _queueData.Dequeue();

        LeftFrame.spriteName = data.IsLeftFriend ? "kuang_blue" : "kuang_red";
        RightFrame.spriteName = data.IsRightFriend ? "kuang_blue" : "kuang_red";

        LeftPlayerIcon.spriteName = data.LeftIcon;
        RightPlayerIcon.spriteName = data.RightIcon;

        TweenKill.ResetToBeginning();
        TweenClose.ResetToBeginning();

        TweenKill.PlayForward();
        TweenClose.PlayForward();
    }

    public void OnTweenCloseFinish()
    {
        _isPlay = false;
        if(_queueData.Count != 0)
        {
            PlayKillShow();
            return;
        }
        gameObject.SetActive(false);
    }
}
