/// <summary>
/// An entity the server created on this client. ViEntityManager runs its life cycle:
/// PreStart, Start, AftStart when it enters; PreEnd, End, ClearCallback, AftEnd when it leaves.
/// </summary>
public interface ViEntity
{
	ulong ID { get; }
	uint PackID { get; }

	void PreStart();
	void Start();
	void AftStart();
	void Tick(float deltaTime);
	void ClearCallback();
	void PreEnd();
	void End();
	void AftEnd();
}
