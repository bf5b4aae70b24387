using System.Collections.Generic;

/// <summary>
/// Typed console commands on an entity type ("." sends a GM call to the server, "/" runs the client
/// handler). A name may have several handlers that take different arguments; the first that
/// accepts the arguments wins.
/// </summary>
public class ViEntityCommandInvoker<TEntity>
{
	public delegate bool DeleFunc(TEntity entity, List<string> paramList);

	private static Dictionary<string, List<DeleFunc>> _funcs = new Dictionary<string, List<DeleFunc>>();

	public static void Register(ViEntityCommandInvoker.DeleExec exec)
	{
		ViEntityCommandInvoker.Register(exec);
	}

	public static void AddFunc(string name, DeleFunc func)
	{
		List<DeleFunc> list;
		if (!_funcs.TryGetValue(name, out list))
		{
			list = new List<DeleFunc>();
			_funcs.Add(name, list);
		}
		list.Add(func);
	}

	public static bool Exec(TEntity entity, string name, List<string> paramList)
	{
		List<DeleFunc> list;
		if (entity == null || !_funcs.TryGetValue(name, out list))
		{
			return false;
		}
		foreach (DeleFunc func in list)
		{
			if (func(entity, paramList))
			{
				return true;
			}
		}
		return false;
	}
}

/// <summary>
/// Hands a command to each registered entity type's invoker until one takes it.
/// </summary>
public static class ViEntityCommandInvoker
{
	public delegate bool DeleExec(ViEntity entity, string name, List<string> paramList);

	private static List<DeleExec> _execList = new List<DeleExec>();

	public static void Register(DeleExec exec)
	{
		if (!_execList.Contains(exec))
		{
			_execList.Add(exec);
		}
	}

	public static bool Exec(ViEntity entity, string name, List<string> paramList)
	{
		if (entity == null)
		{
			return false;
		}
		foreach (DeleExec exec in _execList)
		{
			if (exec(entity, name, paramList))
			{
				return true;
			}
		}
		return false;
	}
}
