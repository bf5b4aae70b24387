/// <summary>
/// Red badge with a count: shown while the count is above zero, hidden otherwise.
/// </summary>
public class UIRedDot : UIBaseItem
{
    /// <summary>
    /// Optional label for the number; a plain dot has none.
    /// </summary>
    public UILabel CountLabel;

    public override void Initialize()
    {
        UpdateDot(0);
    }

    public void UpdateDot(int count)
    {
        if (CountLabel != null)
        {
            CountLabel.text = count.ToString();
        }

        if (count > 0)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }
}
