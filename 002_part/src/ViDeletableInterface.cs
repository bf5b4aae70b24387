/// <summary>
/// Something that can be destroyed; ViDeleter.Destroy calls Destroy when not null.
/// </summary>
public interface ViDeletableInterface
{
	void Destroy();
}
