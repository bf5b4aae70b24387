/// <summary>
/// The three states of the sociaty panel, with NotSociaty as zero.
/// </summary>
public enum SociatyPanelState
{
    NotSociaty = 0,
    HaveSociaty,
    CreateSociaty
}
