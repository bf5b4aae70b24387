/*
 * Keeps a static list of entities ticked once per Update; AttachUpdate skips nodes already
 * attached, and End empties the list.
 */
using UnityEngine;
public static class EntityUpdateList
{
	private static ViRefList2<ViEntity> _updateEntities = new ViRefList2<ViEntity>();
	public static void AttachUpdate(ViRefNode2<ViEntity> node)
	{
		if (!node.IsAttach())
			_updateEntities.Push(node);
	}
    public static void Update(float deltaTime)
    {
		_updateEntities.BeginIterator();
		for (; !_updateEntities.IsEnd(); )
		{
			ViEntity entity = _updateEntities.CurrentNode.Data;
			// Advancing before Tick lets an entity detach its own node during Tick.
			_updateEntities.Next();
            entity.Tick(deltaTime);
		}
    }

	public static void Start()
	{
		
	}

	public static void End()
	{
		_updateEntities.ClearAndClearContent();
	}
}
