/*
 * Groups tick nodes by kind. Each node class, after the base Attach, registers itself with the
 * manager for its own type, and Update on that manager calls Exec(deltaTime) on every attached
 * node in list order.
 */
using UnityEngine;

public class LodTickNodeManager<T> where T : LodTickNodeInterface
{
	private ViRefList1<LodTickNodeInterface> _tickList = new ViRefList1<LodTickNodeInterface>();

	public LodTickNodeManager()
	{;}

	/// <summary>
	/// Static fields are separate for each closed generic type, so there is one manager for each T.
	/// </summary>
	private static LodTickNodeManager<T> _instance = new LodTickNodeManager<T>();

	public void Update(int deltaTime)
	{
        _tickList.BeginIterator();
        while(!_tickList.IsEnd())
        {
            T tickNode = _tickList.CurrentNode as T;
            _tickList.Next();

            tickNode.Exec( deltaTime );
        }
	}

	public void Attach(LodTickNodeInterface node)
	{
		_tickList.Push(node);
	}

	public static LodTickNodeManager<T> Instance
	{
		get { return LodTickNodeManager<T>._instance; }
	}
}


public class LogicLodTickNode : LodTickNodeInterface
{

	public override void Attach(LodTickNodeInterface.Callback dele)
	{
		base.Attach(dele);
		LodTickNodeManager<LogicLodTickNode>.Instance.Attach(this);
	}
}


public class VisualLodTickNode : LodTickNodeInterface
{
	public override void Attach(LodTickNodeInterface.Callback dele)
	{
		base.Attach(dele);
		LodTickNodeManager<VisualLodTickNode>.Instance.Attach(this);
	}
}

public class AppLodTickNode : LodTickNodeInterface
{
	public override void Attach(LodTickNodeInterface.Callback dele)
	{
		base.Attach(dele);
		LodTickNodeManager<AppLodTickNode>.Instance.Attach(this);
	}
}
