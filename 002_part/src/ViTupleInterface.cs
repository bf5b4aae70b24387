/// <summary>
/// The values of one event call, handed to each listener of a caller list.
/// </summary>
public interface ViTupleInterface
{
}
