//-----------------------------------------------------------
// 范围特效
//-----------------------------------------------------------
public class AreaHitEffect : HitEffectInterface
{
	private ViRefNode2<AreaHitEffect> _attachNode = new ViRefNode2<AreaHitEffect>();
	/// <summary>
	/// Every initialized AreaHitEffect joins this one static list through its own _attachNode and
	/// leaves it when Destroy detaches that node.
	/// </summary>
	private static ViRefList2<AreaHitEffect> _list = new ViRefList2<AreaHitEffect>();

	private ViInt3 _pos;
	private HitEffectProperty _property;

	public override void Destroy()
	{
		_attachNode.Detach();
	}

	public ViInt3 Position
	{
		get { return _pos; }
	}

	public HitEffectProperty Property
	{
		get { return _property; }
	}

	public static ViRefList2<AreaHitEffect> List
	{
		get { return _list; }
	}

	public static void Clear()
	{
		_list.BeginIterator();
		while (!_list.IsEnd())
		{
			ViRefNode2<AreaHitEffect> node = _list.CurrentNode;
			AreaHitEffect data = node.Data;
			// The iterator must move on before Destroy, because Destroy detaches the current node
			// from _list.
			_list.Next();

			data.Destroy();
		}
	}

	/// <summary>
	/// Unlike UnitHitEffect.Init, this leaves the delay at zero.
	/// </summary>
	public void Init(GameUnit caster, ViInt3 pos, HitEffectStruct info, HitEffectProperty property, int level)
	{
		_caster = caster;
		_pos = pos;
		_info = info;
		_level = level;
		_property = property;
		_attachNode.Data = this;
		_list.PushBack(_attachNode);
	}

	/// <summary>
	/// Handling is empty here, so when Start's timer fires, OnHit only ends the effect.
	/// </summary>
	public override void OnHandle()
	{
	}
}
