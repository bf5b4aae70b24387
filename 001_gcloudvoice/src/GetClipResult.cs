/// <summary>
/// Outcome of BankManager.GetClip.
/// </summary>
public enum GetClipResult
{
    Success = 0,
    BankIsNull,
    BankNotLoad,
    ClipListIsNull,
    ClipNotExist,
    ClipIsNull,
}
