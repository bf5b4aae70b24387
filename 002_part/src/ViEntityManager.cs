using System.Collections.Generic;

/// <summary>
/// Starts and ends the entities of one server link: adding an entity binds its RPC to the link
/// and starts it; deleting ends it. Find looks up the live entities of every link by ID.
/// </summary>
public class ViEntityManager
{
	private static Dictionary<ulong, ViEntity> _allEntities = new Dictionary<ulong, ViEntity>();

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
		if (_allEntities.TryGetValue(entity.ID, out current) && current == entity)
		{
			_allEntities.Remove(entity.ID);
		}
		entity.PreEnd();
		entity.End();
		entity.ClearCallback();
		entity.AftEnd();
	}
}
