/// <summary>
/// List item that shows one data entry; UIBaseItemListPanel calls Init with it.
/// </summary>
public abstract class UIBaseItemTemplate<TData> : UIBaseItem
{
    public abstract void Init(TData data);
}
