/// <summary>
/// Holds one completion ID, kept in AmateurMainLineConf.astSetCompleteId.
/// </summary>
public class AmateurCompleteIdItem
{
    public int CompleteID;
}
