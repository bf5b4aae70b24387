/*
 * Shows a progress bar with an icon, label and colour; any direction other than left-to-right
 * fills the bar inverted.
 */
using UnityEngine;

public class UIProgressWindow : UIBaseWindow
{
    public UISlider ProgressSlider;
    public UILabel Label;
    public UISprite Icon;

    public void SetIcon(string icon)
    {
        Icon.spriteName = icon;
    }

    public void SetProgressLabel(string label)
    {
        Label.text = label;
    }

    public void SetProgressSlider(float value, ProgressDirType dirType)
    {
        if (dirType == ProgressDirType.LeftToRight)
        {
            ProgressSlider.value = value;
        }
        else
        {
            // Inverts the fill; for example, 0.3 becomes 0.7.
            ProgressSlider.value = 1.0f - value;
        }
    }

    public void SetProgressColor(Color color)
    {
        ProgressSlider.foregroundWidget.color = color;
    }
}
