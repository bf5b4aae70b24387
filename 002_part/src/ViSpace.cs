/// <summary>
/// A grid index for entities. ViSpace splits its area into ViSpaceChunk cells, each holding a
/// linked list of entities. Queries find the cell holding a point, scan it and its eight
/// neighbours, and fill a fixed-capacity ViEntityList. Constructor coordinates are multiplied by
/// 1000 to match position units. ViObserverNode keeps a static pool of reusable nodes, each with
/// links for visible, observer and pool lists.
/// </summary>
public class ViEntityList
{
	/// <summary>
	/// Count of filled slots; Clear only resets it, so slots past it can still hold old references,
	/// while Destroy nulls the filled ones.
	/// </summary>
	private int _index;
	private ViSpaceEntity[] _list;

	public
	ViEntityList(int maxSize)
	{
		_list = new ViSpaceEntity[maxSize];
	}

	public
	int Size
	{
		get { return _index;}
	}

	public
	ViSpaceEntity[] Entities
	{
		get { return _list;}
	}

	public
	void Destroy()
	{
		for (int i = 0; i < Size; ++i)
		{
			_list[i]= null;
		}
		_index = 0;
	}

	public
	void Clear()
	{
		_index = 0;
	}

	public
	void Push_Back(ViSpaceEntity entity)
	{
		// Once maxSize entities are stored, further pushes are dropped.
		if (_index < _list.Length)
		{
			_list[_index] = entity;
			++_index;
		}
	}
}

public 
class ViSpace : ViDeletableInterface
{
	/// <summary>
	/// Origin and chunk size are held multiplied by 1000, the units used by entity positions.
	/// </summary>
	int			_minX;
	int			_minZ;

	int			_chunkX;
	int			_chunkZ;

	int			_chunkSize;

	ViSpaceChunk[,] _chunks;

	public
	ViSpace(int minX, int minZ, int width, int height, int chunkSize)
	{
		_minX = minX	*	1000;
		_minZ = minZ	*	1000;
		_chunkSize = chunkSize	* 1000;
		// One extra cell covers the remainder; width 250 with chunkSize 100 gives 250/100+1 = 3
		// columns.
		_chunkX = width/chunkSize+1;
		_chunkZ = height/chunkSize+1;

		_chunks = new ViSpaceChunk[_chunkX, _chunkZ];
		InitSpaceChunks();
	}

	public
	virtual 
	void Destroy()
	{
		ClearSpaceChunks();
		_chunks = null;
	}

	public 
	void ClearSpaceChunks()
	{
		for (int x = 0; x < _chunkX; ++x)
		{
			for (int z = 0; z < _chunkZ; ++z)
			{
				ViDeleter.Destroy(_chunks[x, z]);
			}
		}
	}

	public 
	void InitSpaceChunks()
	{
		for (int x = 0; x < _chunkX; ++x)
		{
			for (int z = 0; z < _chunkZ; ++z)
			{
				_chunks[x, z] = new ViSpaceChunk(_minX, _minZ, x, z, _chunkSize, _chunkSize);
			}
		}
	}

	public 
	ViSpaceChunk GetChunk(ViInt3 pos)
	{
		int x = pos.x - _minX;
		int z = pos.z - _minZ;

		// Integer division truncates toward zero, so an offset of -500 with chunk size 1000 maps
		// to cell 0; more negative offsets give negative indices, which go to the InArray bounds
		// check.
		int chunkX = x/_chunkSize;
		int chunkZ = z/_chunkSize;


		return GetChunk(chunkX, chunkZ);
	}

	public
	ViSpaceChunk GetChunk(int x, int z)
	{
		// Off-grid cells give null, and every caller here stops or skips on null.
		if (ViMathDefine.InArray(x, _chunkX) && ViMathDefine.InArray(z, _chunkZ))
		{
			return _chunks[x, z];
		}

		return null;
	}

	public
	void GetEntities(int x, int z, int radius, ref ViEntityList entityList)
	{
		// The round area is centred on (x, z) and queried around its own Position.
		ViAreaInterface area = new ViRoundArea(x, z, radius, 0);
		GetEntities(area, area.Position, ref entityList);
	}
	
	public 
	void GetEntities(ViAreaInterface area, ref ViEntityList entityList)
	{
		if (area == null)
		{
		  	return;
		}

		ViInt3 vec = area.Position;
		ViSpaceChunk chunk = GetChunk(vec);
		if (chunk != null)
		{
		    GetEntities(chunk.X, chunk.Z, area, vec, ref entityList);
		}
	}

	public 
	void GetEntities(ViAreaInterface area, ViInt3 pos, ref ViEntityList entityList)
	{
		if (area == null)
		{
		  	return;
		}

		ViSpaceChunk chunk = GetChunk(pos);
		if (chunk != null)
		{
		    GetEntities(chunk.X, chunk.Z, area, pos, ref entityList);
		}
	}

	public
	void GetEntities(int x, int z, ViAreaInterface area, ViInt3 center, ref ViEntityList entityList)
	{
		// Scans the 3x3 block of cells around (x, z); off-grid cells are skipped, and results come
		// only from these nine cells however large the area is.
		int sMaxX = x+1;
		int sMaxZ = z+1;

		for (int sx = x-1; sx <= sMaxX ; ++sx)
		{
			for (int sz = z - 1; sz <= sMaxZ ; ++sz)
			{
				ViSpaceChunk chunk = GetChunk(sx, sz);
				if (chunk != null)
				{
					chunk.Entities(area, center, ref entityList);
				}
			}
		}
	}

	public
	void Update(ViSpaceEntity entity)
	{
		// The entity is entered into a cell only when its cell changed; an entity outside the grid
		// keeps its old cell.
		ViSpaceChunk chuck = GetChunk(entity.Position);

		if (chuck == null)
		{
			return ;
		}

		if (entity.SpaceChunk != chuck)
		{
			chuck.Enter(entity);
		}		
	}	
}
public 
class ViSpaceChunk : ViDeletableInterface
{
	int			_x;
	int			_z;

	int			_minx;
	int			_minz;

	ViRect2		_region;
	ViRefList2<ViSpaceEntity>	_entities;

	public
	ViSpaceChunk(int minx, int minz, int x, int z, int widthX ,int widthZ)
	{
		_x = x;
		_z = z;
		_minx = minx;
		_minz = minz;

		_entities = new ViRefList2<ViSpaceEntity>();

		// The rectangle is relative to the space origin; cell x=2 with width 1000 spans 2000 to
		// 3000.
		_region = new ViRect2(x*widthX, z*widthZ, (x+1)*widthX, (z+1)*widthZ);
	}

	public 
	void Destroy()
	{
		_entities.Destroy();
		ViDeleter.Destroy(_entities);
	}

	public
	int X
	{
		get { return _x;}
	}

	public
	int Z
	{
		get { return _z;}
	}

	public 
	void Enter(ViSpaceEntity entity)
	{
		_entities.PushBack(entity.SpaceNode);
		entity.SpaceChunk = this;
	}

	public
	void Entities(ViAreaInterface area, ViInt3 center, ref ViEntityList entityList)
	{
		if (area == null)
		{
			return;
		}

		// The centre is shifted by the origin to match _region, and the whole cell is skipped when
		// its squared distance exceeds the area's squared radius.
		if (_region.GetDistance2(center.x - _minx, center.z - _minz) > area.Radius2)
		{
			return;
		}

		_entities.BeginIterator();
		while (!_entities.IsEnd())
		{
			ViSpaceEntity now = _entities.CurrentNode.Data;
			_entities.Next();
		
			ViInt3 pos = now.Position;
			if (area.InArea(ref center, ref pos, now.BodyRadius))
			{
				entityList.Push_Back(now);
			}
		}
	}
}
public 
class ViObserverNode : ViDeletableInterface
{
	/// <summary>
	/// Each node has three links back to itself, so it can be in a visible list, an observer list
	/// and the pool at once.
	/// </summary>
	ViSpaceEntity	_entity;
	ViRefNode2<ViObserverNode>	_visibleNode;
	ViRefNode2<ViObserverNode>	_observerNode;
	ViRefNode2<ViObserverNode>	_attachNode;

	public
	ViObserverNode()
	{
	}
	public
	ViObserverNode(ViSpaceEntity entity)
	{
		_entity = entity;
		_visibleNode = ViRefNodeMaker<ViObserverNode>.Alloc(this);
		_observerNode = ViRefNodeMaker<ViObserverNode>.Alloc(this);
		_attachNode = ViRefNodeMaker<ViObserverNode>.Alloc(this);		
	}

	/// <summary>
	/// Pool of released nodes, linked through each node's _attachNode.
	/// </summary>
	public static ViRefList2<ViObserverNode> _list = new ViRefList2<ViObserverNode>();
	public static
	void Clear()
	{
		// Destroys the links of every pooled node, then the pool itself.
		_list.BeginIterator();
		while (!_list.IsEnd())
		{
			ViObserverNode node = _list.CurrentNode.Data;
			_list.Next();
			if (node != null)
			{
				node.Destroy();
			}
		}
		_list.Destroy();
	}

	public static
	ViObserverNode Alloc(ViSpaceEntity entity)
	{
		// With an empty pool a new node is built; otherwise the head is unlinked from the pool and
		// rebound to entity.
		if (_list.IsEmpty())
		{
			ViObserverNode temp = new ViObserverNode(entity);
			return temp;
		}
	
		ViObserverNode node = _list.GetHead().Data;
		node._attachNode.Detach();
		node.Entity = entity;
		return node;
	}

	public static
	void DeAlloc(ViObserverNode node)
	{
		// Clears the entity and unlinks the visible and observer links before parking the node in
		// the pool.
		node.Entity = null;
		node._visibleNode.Detach();
		node._observerNode.Detach();
		_list.PushBack(node._attachNode);
	}

	public static
	void DeAlloc(ViRefList2<ViObserverNode> list)
	{
		// Next runs before DeAlloc unlinks the node's links, so if this list holds one of them the
		// iterator is already past it.
		list.BeginIterator();
		while (!list.IsEnd())
		{
			ViObserverNode node = list.CurrentNode.Data;
			list.Next();
			DeAlloc(node);
		}
	}

	public
	void Destroy()
	{
		_entity = null;

		// The links go back to ViRefNodeMaker, so a destroyed node cannot be pooled again.
		ViRefNodeMaker<ViObserverNode>.DeAlloc(ref _visibleNode);
		ViRefNodeMaker<ViObserverNode>.DeAlloc(ref _observerNode);

		ViRefNodeMaker<ViObserverNode>.DeAlloc(ref _attachNode);

		
	}

	public ViSpaceEntity Entity
	{
		get {return _entity;}
		set { _entity = value; }
	}


	public
	bool IsViewed()
	{
		// A node counts as viewed while its observer link is in any list.
		return _observerNode.IsAttach();
	}

	public 
	bool IsViewed(ViRefList2<ViObserverNode> list)
	{
		return _observerNode.IsAttach(list);
	}

	public 
	void AttachToVanisherList(ViRefList2<ViObserverNode> list)
	{
		list.Push(_visibleNode);
	}

	public 
	void DetachFromObserverList()
	{
		_observerNode.Detach();
	}

	public 
	void SetAsVanisher(ViRefList2<ViObserverNode> list)
	{
		// Same as DetachFromObserverList followed by AttachToVanisherList; both vanisher and
		// visible lists take the _visibleNode link.
		_observerNode.Detach();
		list.Push(_visibleNode);
	}

	public 
	void AttachToObserverList(ViRefList2<ViObserverNode> list)
	{
		list.Push(_observerNode);
	}

	public 
	void AttachToVisibleList(ViRefList2<ViObserverNode> list)
	{
		list.Push(_visibleNode);
	}

}
