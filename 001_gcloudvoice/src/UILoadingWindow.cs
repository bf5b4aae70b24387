/*
 * Loading window that exposes a progress slider for other code to drive.
 */
using UnityEngine;

public class UILoadingWindow : UIBaseWindow 
{
    public UISlider ProgressSlider;
}
