/// <summary>
/// Event list that takes only deferred (ViAsynTupleCallback) listeners.
/// </summary>
public class ViEventAsynList : ViAsynEventTupleList
{
}
