using UnityEngine;

/// <summary>
/// Shows the highlighter and takes the click as a delegated event. The click logs an error message
/// before the base click handling runs.
/// </summary>
public class AmateurShowHighlighter :  AmateurBaseScript
{
    protected override void ClickHandler()
    {
        Debug.LogError("Your stink hand touched me!");
        base.ClickHandler();

    }

    protected override bool IsDelegateClickEvent()
    {
        return true;
    }

    protected override void Initialize()
    {
        base.Initialize();
        ShowHighlighter();
    }

}
