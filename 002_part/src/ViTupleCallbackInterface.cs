/// <summary>
/// Listener held in a caller list: Exec gets each event call, OnCallerClear tells it the list
/// was cleared.
/// </summary>
public interface ViTupleCallbackInterface
{
	void Exec(uint eventID, ViTupleInterface tuple);
	void OnCallerClear();
}
