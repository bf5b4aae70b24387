/*
 * Fills one mail list row from a MailProperty: its index, a read state cast from info.Type, the
 * title and a formatted time. It then picks the envelope sprite for the read state.
 */
using UnityEngine;

public class MailItemScript : UIBaseItem
{
    public int Idx;
    public MailState State;
    public UISprite MailSpriteState;
    public UILabel MailTitle;
    public UILabel MailTime;

    public void Init(ref MailProperty info, int idx)
    {
        Idx = idx;
        // The raw Type number is cast directly to MailState.
        State = (MailState)info.Type;
        MailTitle.text = info.Title;
        MailTime.text = FormatTime.SimplePrint(ViTickCount.Date(info.Time1970), 0, 5);
        UpdateMailState();
    }

    void UpdateMailState()
    {
        // Any state other than READED, including unlisted ones, shows "email_1".
        string spriteName = "email_1";
        switch (State)
        {
            case MailState.UN_READED:
                spriteName = "email_1";
                break;

            case MailState.READED:
                spriteName = "email_2";
                break;
        }

        MailSpriteState.spriteName = spriteName;
        // MakePixelPerfect resizes the widget to the chosen sprite's native size.
        MailSpriteState.MakePixelPerfect();
    }
}
