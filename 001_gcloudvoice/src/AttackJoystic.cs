/*
 * Attack button that turns NGUI press and release events into two parameterless callbacks. It lets
 * the icon be swapped for a sprite from its current atlas, and Clear detaches its event node when
 * one is set.
 */
using UnityEngine;

public class AttackJoystic : MonoBehaviour
{
    public UIDelegate.Dele OnPressingCallback;
    public UIDelegate.Dele OnReleaseCallback;
    public UISprite       SkillIcon;
    private EventNode     _node;

    public void SetSkillIcon(string spriteName)
    {
        if (string.IsNullOrEmpty(spriteName))
            return;
        
        // Names missing from the icon's atlas are ignored, so the previous sprite stays.
        if (SkillIcon.atlas.GetSprite(spriteName) == null)
            return;

        SkillIcon.spriteName = spriteName;
    }

    public void Clear()
    {
        if (_node != null)
        {
            _node.Detach();
        }
    }

    private	void OnPress(bool isPress)
    {
        if (isPress == true)
        {
            if (OnPressingCallback != null)
            {
                OnPressingCallback();
            }
        }
        else
        {
            if (OnReleaseCallback != null)
            {
                OnReleaseCallback();
            }
        }
    }
}
