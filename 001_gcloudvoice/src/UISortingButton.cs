/// <summary>
/// Sort choices of the hero list's popup; each value is the popup option's index.
/// </summary>
public class UISortingButton
{
    public enum HeroSortType
    {
        All = 0,
        Name = 1,
        Level = 2,
    }
}
