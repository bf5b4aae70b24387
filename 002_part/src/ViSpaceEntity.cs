/// <summary>
/// An entity placed in a ViSpace: the space files it into the chunk under its position, through
/// SpaceNode, so area queries can find it.
/// </summary>
public class ViSpaceEntity : ViGeographicObject, ViDeletableInterface
{
	private ViRefNode2<ViSpaceEntity> _spaceNode = new ViRefNode2<ViSpaceEntity>();

	public ViSpaceEntity()
	{
		_spaceNode.Data = this;
	}

	public int ID { get; set; }

	public virtual int BodyRadius
	{
		get { return 0; }
	}

	public ViSpaceChunk SpaceChunk { get; set; }

	public ViRefNode2<ViSpaceEntity> SpaceNode
	{
		get { return _spaceNode; }
	}

	/// <summary>
	/// Leaves the space chunk it is in.
	/// </summary>
	public virtual void Destroy()
	{
		_spaceNode.Detach();
		SpaceChunk = null;
	}
}
