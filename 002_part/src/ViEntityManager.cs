using System.Collections.Generic;

/// <summary>
/// The entities of one server link, by ID and by pack ID (the short ID the server uses in
/// messages). Adding an entity binds its RPC to the link and starts it; deleting ends it.
/// </summary>
public class ViEntityManager
{
	private static Dictionary<ulong, ViEntity> _allEntities = new Dictionary<ulong, ViEntity>();

	private Dictionary<ulong, ViEntity> _entities = new Dictionary<ulong, ViEntity>();
	private Dictionary<uint, ViEntity> _packEntities = new Dictionary<uint, ViEntity>();

	private ViNet _net;
	private ViRPCLicence _licence;

	public ViEntityManager()
	{
	}

	/// <summary>
	/// The live entity with this ID on any link, or null.
	/// </summary>
	public static ViEntity Find(ulong ID)
	{
		ViEntity entity;
		_allEntities.TryGetValue(ID, out entity);
		return entity;
	}

	public int Count
	{
		get { return _entities.Count; }
	}

	/// <summary>
	/// The link that entities added from now on send their RPCs through.
	/// </summary>
	public void SetNet(ViNet net, ViRPCLicence licence)
	{
		_net = net;
		_licence = licence;
	}

	public void AddEntity(ulong ID, uint PackID, ViEntity entity)
	{
		_entities[ID] = entity;
		_packEntities[PackID] = entity;
		_allEntities[ID] = entity;
		ViRPCEntity rpcEntity = entity as ViRPCEntity;
		if (rpcEntity != null && rpcEntity.RPC != null)
		{
			rpcEntity.RPC.Start(_net, _licence);
		}
		entity.PreStart();
		entity.Start();
		entity.AftStart();
	}

	public void DelEntity(ViEntity entity)
	{
		ViEntity current;
		if (_entities.TryGetValue(entity.ID, out current) && current == entity)
		{
			_entities.Remove(entity.ID);
		}
		if (_packEntities.TryGetValue(entity.PackID, out current) && current == entity)
		{
			_packEntities.Remove(entity.PackID);
		}
		if (_allEntities.TryGetValue(entity.ID, out current) && current == entity)
		{
			_allEntities.Remove(entity.ID);
		}
		entity.PreEnd();
		entity.End();
		entity.ClearCallback();
		entity.AftEnd();
	}

	public ViEntity GetEntity(ulong ID)
	{
		ViEntity entity;
		_entities.TryGetValue(ID, out entity);
		return entity;
	}

	public ViEntity GetEntityByPackID(uint PackID)
	{
		ViEntity entity;
		_packEntities.TryGetValue(PackID, out entity);
		return entity;
	}
}
