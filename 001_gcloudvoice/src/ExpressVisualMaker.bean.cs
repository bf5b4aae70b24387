/*
 * Pools effect instances per visual ID in two static maps: a ready pool that Alloc takes from and
 * DeAlloc returns to, and a cache that DeAllocCache fills. Each DeAlloc also unlinks the oldest
 * cache entry for the same ID. Destroy destroys every effect in both maps.
 */
using System.Collections.Generic;


/// <summary>
/// 表情表现的控制器
/// </summary>
public class VisualExpressMaker
{
	public VisualExpressMaker()
	{
	}

	// 播放动画的控制器增删查
	private static Dictionary<int, ViDoubleLink2<EffectInterface>> _expressDict = new Dictionary<int, ViDoubleLink2<EffectInterface>>();
	/// <summary>
	/// Entries are added only by DeAllocCache and are removed one at a time by DetachCache.
	/// </summary>
	private static Dictionary<int, ViDoubleLink2<EffectInterface>> _cacheDict = new Dictionary<int, ViDoubleLink2<EffectInterface>>();

	/// <summary>
	/// Returns null for an unknown ID or an empty list; otherwise it unlinks and returns the oldest
	/// entry, so pooled effects are reused in the order they were returned.
	/// </summary>
	public static EffectInterface Alloc(int ID)
	{
		if (!_expressDict.ContainsKey(ID))
		{
			return null;
		}
		ViDoubleLink2<EffectInterface> list = _expressDict[ID];
		if (list.IsNotEmpty())
		{
			ViDoubleLinkNode2<EffectInterface> node = list.GetHead();
			node.Detach();
			return node.Data;
		}
		return null;
	}

	public static void DeAlloc(int visualID, EffectInterface effect)
	{
		AddDict(_expressDict, visualID, effect);
		DetachCache(visualID);
	}

	public static void DeAllocCache(int visualID, EffectInterface effect)
	{
		AddDict(_cacheDict, visualID, effect);
	}

	private static void DetachCache(int visualID)
	{
		if (!_cacheDict.ContainsKey(visualID))
		{
			return;
		}
		ViDoubleLink2<EffectInterface> list = _cacheDict[visualID];
		if (list.IsNotEmpty())
		{
			ViDoubleLinkNode2<EffectInterface> node = list.GetHead();
			// The node is unlinked from the cache, but its effect is not destroyed here.
			node.Detach();
		}
	}

	private static void AddDict(Dictionary<int, ViDoubleLink2<EffectInterface>> dict, int visualID, EffectInterface effect)
	{
		var node = new ViDoubleLinkNode2<EffectInterface>();
		node.Data = effect;
		if (dict.ContainsKey(visualID))
		{
			dict[visualID].PushBack(node);
		}
		else
		{
			ViDoubleLink2<EffectInterface> list = new ViDoubleLink2<EffectInterface>();
			list.PushBack(node);
			dict.Add(visualID, list);
		}
	}

	public static void Destroy()
	{
		DestroyDict(_expressDict);
		DestroyDict(_cacheDict);
	}

	private static void DestroyDict(Dictionary<int, ViDoubleLink2<EffectInterface>> dict)
	{
		foreach (KeyValuePair<int, ViDoubleLink2<EffectInterface>> pair in dict)
		{
			ViDoubleLink2<EffectInterface> list = pair.Value;
			ViDoubleLinkNode2<EffectInterface> node = list.GetHead();
			while (!list.IsEnd(node))
			{
				EffectInterface effect = node.Data;
				// The next node is taken before Destroy, so the walk does not depend on the
				// current node after its effect is destroyed.
				ViDoubleLink2<EffectInterface>.Next(ref node);
				effect.Destroy();
			}
			// The lists are emptied, but their keys stay in the dictionaries.
			list.Clear();
		}
	}
}
