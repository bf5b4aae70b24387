/*
 * Matchmaking-in-progress window that shows elapsed and predicted wait times and passes close and
 * go-to-hall clicks to callbacks.
 */
using UnityEngine;
using FormatTBLUA;

public class UIMatchingWindow : UIBaseWindow 
{
    public UIDelegate.Dele OnCloseMatchingCallback;
    public UIDelegate.Dele OnOpenHallCallback;

    public UILabel PredictTime;
    public UILabel AlreadyTime;


    public void Init()
    {
        AlreadyTime.text = "00:00";
    }
    /// <summary>
    /// allTime is integer-divided by 10 before formatting, so 1255 becomes 125; 2 is passed as
    /// FormatTime's second argument.
    /// </summary>
    public void UpdateMatchTime(int allTime )
    {
        AlreadyTime.text = FormatTime.SimplePrint(allTime/10 ,2);
    }
    
    public void UpdatePredictTime( string time)
    {
        PredictTime.text = time;
    }
    public void OnCloseMatchingMsg()
    {
        if (OnCloseMatchingCallback != null)
        {
            OnCloseMatchingCallback();
        }
    }
    public void OnOpenHallMsg()
    {
        if (OnOpenHallCallback != null)
        {
            OnOpenHallCallback();
        }
    }
}
