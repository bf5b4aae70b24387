/*
 * A singleton that manages the player's skill ground indicators: one area circle that follows the
 * player, and up to three per-skill hints parented under it. Creation is a chain of asynchronous
 * loads. CreateAreaHint loads the circle, and its callback calls CreateSpellHint, which steps the
 * static _indexEx through slots 1 to 3. Each ground skill's prefab load continues the chain from
 * its callback, while other slots are skipped at once. InitSpellJoystic must run first, because
 * range lookups use _player and each loaded hint is handed to _spellJoystics. The show and hide
 * methods take 1-based skill indices, and Destroy frees the objects and resets the chain index.
 */
using UnityEngine;

public class SpellHintController
{
	/// <summary>
	/// 特殊技能数
	/// </summary>
	private static readonly int SPECIAL_SKILL = 3;
	private static SpellHintController _instance = new SpellHintController();
	public static SpellHintController Instance
	{
		get
		{
			return _instance;
		}
	}

	private GameObject _areaHint = null;
	/// <summary>
	/// Indexed by skill index minus one, so slot 1 is element 0.
	/// </summary>
	private GameObject[] _spellHint = new GameObject[SPECIAL_SKILL];

	private SpellJoystic[] _spellJoystics = null;
	private GameUnit _player = null;

	/// <summary>
	/// Twice the last computed range. It scales the area circle, and child hints divide by it so
	/// that their sizes work out under that parent scale. ShowAreaHint and hint creation both
	/// overwrite it.
	/// </summary>
	private float _radius = 0.0f;
	/// <summary>
	/// Size of the hint currently being created. CreateSpellHintEx sets it and InitSpellHintRadius
	/// reads it, so it is only meaningful during one load.
	/// </summary>
	private float _spellRadius = 1.0f;

	// 指示器的颜色
	private Color _colorBlue = new Color(0.0f, 0.7058824f, 0.7058824f, 0.22745098f);
	private Color _colorRed = new Color(0.7058824f, 0.0f, 0.0f, 0.22745098f);
	
	/// <summary>
	/// Chain position: 0 before creation starts, incremented before each slot is handled, and reset
	/// by Destroy.
	/// </summary>
	private static int _indexEx = 0;

	public void Update(float deltaTime)
	{
		if (_areaHint != null && PlayerController.Instance.EntityControllor != null)
		{
			// Keeps the circle under the player's visual position each frame, once both exist.
			_areaHint.transform.localPosition = MathConvert.Convert(PlayerController.Instance.VisualPosition);
		}
	}

	public void Destroy()
	{
		if (_areaHint != null)
		{
			UnityAssisstant.Destroy(ref _areaHint);
		}

		for (int i = 0; i < _spellHint.Length; ++i)
		{
			if (null != _spellHint[i])
			{
				UnityAssisstant.Destroy(ref _spellHint[i]);
			}
		}

		_indexEx = 0;
	}

	public float GetRadius()
	{
		return _radius;
	}

	//初始化特定技能的瞄准器
	public void InitSpellJoystic(SpellJoystic[] spellJoystics)
	{
		_spellJoystics = spellJoystics;
		_player = PlayerController.Instance.Player;
	}

	public void ShowAreaHint(int index)
	{
		// The range is recorded even if the circle has not loaded yet, so GetRadius reflects the
		// last request.
		_radius = GetSpellRange(index);
		if (_areaHint != null)
		{
			_areaHint.transform.localScale = new Vector3(_radius, 1.0f, _radius);
			UnityAssisstant.SetActive(_areaHint, true);
		}
	}

	public void ShowSpellHint(int index)
	{
		// index must be 1 to 3 to address the array.
		if (_spellHint[index - 1] == null)
		{
			return;
		}
		SetSpellHintDir(index);
		UnityAssisstant.SetActive(_spellHint[index - 1], true);
	}

	public void HideAreaHint()
	{
		UnityAssisstant.SetActive(_areaHint, false);
	}

	public void HideSpellHint(int index)
	{
		if (_spellHint[index - 1] == null)
        {
            return;
        }
		UnityAssisstant.SetActive(_spellHint[index - 1], false);
		// Position and rotation are reset so the next show starts from defaults.
		_spellHint[index - 1].transform.localPosition = Vector3.zero;
		_spellHint[index - 1].transform.localEulerAngles = Vector3.zero;
	}

	// 设置多目标指示器，指向目标的方向
	private void SetSpellHintDir(int index)
	{
		SkillSlot slot = _player.GetSlot(index);
		GameUnit target = SpellHelper.GetSelectorTarget(_player, slot);
		float yaw = 0.0f;
		if (target != null)
		{
			// With a target, the hint faces from the player toward it on the XZ plane, converted
			// to degrees; with no target it uses the player's yaw.
			ViVector3 dir = (ViVector3)(target.Position - _player.Position);
			dir.Normalize();
			float raw = ViMath2D.GetDirection(dir.x, dir.z);
			yaw = ViMath2D.Rad2Deg(raw);
		}
		else
		{
			yaw = _player.Yaw;
		}
		_spellHint[index - 1].transform.localEulerAngles = new Vector3(0.0f, yaw, 0.0f);
	}

	private float GetSpellRange(int index)
	{
		//判断普通技能和特殊技能
		if (index == (int)SkillDefine.SpecialSkill1 || index == (int)SkillDefine.SpecialSkill2 || index == (int)SkillDefine.SpecialSkill3)
		{
			return ViInt.Convert(_player.Property.PhysicsAttackDist + _player.BodyRadius) * 2.0f;
		}
		SkillSlot slot = _player.GetSlot(index);
		return ViInt.Convert(slot.Range()) * 2.0f;
	}
	
	public void CreateAreaHint()
	{
		if (_areaHint == null)
		{
			ResourceRequest<GameObject> request = new ResourceRequest<GameObject>();
			request.Start("resources/effect/ui_fx/prefabs", "ui_quan_01", false, OnAreaHintLoaded,UnityAssisstant.GROUP_RES);
		}
	}

	private void CreateSpellHint()
	{
		// Incremented first, so the first call handles slot 1; once it passes three the chain
		// stops.
		_indexEx++;
		if (_indexEx <= SPECIAL_SKILL)
		{
			SkillSlot slot = PlayerController.Instance.Player.GetSlot(_indexEx);
			CreateSpellHintEx(slot);
		}
	}

	private void CreateSpellHintEx(SkillSlot slot)
	{
		// An empty slot is skipped by moving straight to the next one.
		if (slot.Info == null)
		{
			CreateSpellHint();
			return;
		}
		if (slot.IsGround())
		{
			AreaStruct area = slot.GetArea();
			int type = (int)area.Type;
			_radius = GetSpellRange(slot.Index);
			ResourceRequest<GameObject> request = new ResourceRequest<GameObject>();
			switch (type)
			{
				case (int)TargetAreaType.Point:
				{
					// Point targets load nothing; move straight on to the next slot.
					CreateSpellHint();
					break;
				}//。。。目标为点
				case (int)TargetAreaType.Ring:
				{
					// Ring uses the arrow prefab, with its width taken from MaxRange.
					_spellRadius = ViInt.Convert(area.MaxRange);
					request.Start("resources/effect/ui_fx/prefabs", "ui_jiantou_01", false, OnSpellHintLoaded,UnityAssisstant.GROUP_RES);
					break;
				}//。。。目标地点为圆环
				case (int)TargetAreaType.Circle:
				{
					// Circle size is the span between MaxRange and MinRange.
					_spellRadius = ViInt.Convert(area.MaxRange - area.MinRange);
					request.Start("resources/effect/ui_fx/prefabs", "ui_aoe_01", false, OnSpellHintLoaded,UnityAssisstant.GROUP_RES);
					break;
				}//。。。目标地点为圆
				case (int)TargetAreaType.Sector:
				{
					// For sectors, MinRange is treated as an angle. For example, 1.0 gives Rad2Deg
					// × 1.0 ≈ 57.3, rounded to 57, bucketed to 60, so "ui_60" is loaded. An area
					// type outside these cases starts no load and so ends the chain.
					_spellRadius = ViInt.Convert(area.MinRange);
					int angle = System.Convert.ToInt32(ViMathDefine.Rad2Deg * _spellRadius);
					angle = GetSectorDegree(angle);
					string resourceName = "ui_" + angle;
					request.Start("resources/effect/ui_fx/prefabs", resourceName, false, OnSpellHintLoaded,UnityAssisstant.GROUP_RES);
					break;
				}//。。。目标地点为扇形
			}
		}
		else
		{
			CreateSpellHint();
		}
	}

	private void OnAreaHintLoaded(ResourceRequestInterface request)
	{
		ResourceRequest<GameObject> _request = request as ResourceRequest<GameObject>;
		// The circle is created hidden, then the per-skill chain begins.
		_areaHint = UnityAssisstant.Instantiate(_request.TObject);
		UnityAssisstant.SetActive(_areaHint, false);
		
		_request.End();

		CreateSpellHint();
	}

	private void OnSpellHintLoaded(ResourceRequestInterface request)
	{
		ResourceRequest<GameObject> _request = request as ResourceRequest<GameObject>;
		// If Destroy has reset the chain or the circle is gone, the loaded asset is released
		// unused.
		if (_indexEx < 1 || _areaHint == null)
		{
			_request.End();
			return;
		}
		// Parented to the circle so the hint follows the player and inherits the circle's scale.
		_spellHint[_indexEx - 1] = UnityAssisstant.InstantiateAsChild(_request.TObject, _areaHint.transform);
		AreaStruct area = PlayerController.Instance.Player.GetSlot(_indexEx).GetArea();
		InitSpellHintRadius(_indexEx - 1, area);
		UnityAssisstant.SetActive(_spellHint[_indexEx - 1], false);
		_spellJoystics[_indexEx - 1].Res = _spellHint[_indexEx - 1];
		
		_request.End();
		// Continues to the next slot; CreateSpellHint stops once the index passes three.
		if (_indexEx <= SPECIAL_SKILL)
		{
			CreateSpellHint();
		}
	}

	private void InitSpellHintRadius(int index, AreaStruct area)
	{
		int type = (int)area.Type;
		// rangeX cancels the parent's scale. With _radius 10 and _spellRadius 4, the child scale
		// is 0.4, which gives an effective size of 4.
		float rangeX = 1.0f / _radius;
		_spellJoystics[index].Type = type;
		switch (type)
		{
			case (int)TargetAreaType.Circle:
			{
				_spellHint[index].transform.localScale = new Vector3(rangeX * _spellRadius, 1.0f, rangeX * _spellRadius);
				_spellHint[index].transform.localPosition = Vector3.zero;
				break;
			}//。。。目标地点为圆
			case (int)TargetAreaType.Ring:
			{
				//剑矢箭头类
				Transform wei = _spellHint[index].transform.FindChild("wei").transform;
				Transform tou = _spellHint[index].transform.FindChild("tou").transform;
				// The arrow tail runs half the diameter minus one unit; with _radius 10, (5 - 1) /
				// 10 = 0.4 local, or 4 under the parent. The head sits at the tail's end with a
				// length of one unit (rangeX).
				wei.localScale = new Vector3(rangeX * _spellRadius, 1.0f, (_radius * 0.5f - 1.0f) / _radius);
				tou.localPosition = new Vector3(0.0f, 0.0f, (_radius * 0.5f - 1.0f) / _radius);
				tou.localScale = new Vector3(rangeX * _spellRadius, 1.0f, rangeX);
				break;
			}//。。。目标地点为圆环
			case (int)TargetAreaType.Sector:
			{
				// rangeX × _radius is 1, so the sector matches the circle's size.
				_spellHint[index].transform.localScale = new Vector3(rangeX * _radius, 1.0f, rangeX * _radius);
				break;
			}//。。。目标为扇形
		}
	}

	// 按角度分类
	// 30， 60,   90,    120,    150
	// 25~35，35~65，65~95，95~125，125~155，
	private int GetSectorDegree(int angle)
	{
		// Anything below 25, or 155 and above, falls back to 30. For example, 57 maps to 60.
		if (25 <= angle && angle < 35)
		{
			return 30;
		}
		else if (35 <= angle && angle < 65)
		{
			return 60;
		}
		else if (65 <= angle && angle < 95)
		{
			return 90;
		}
		else if (95 <= angle && angle < 125)
		{
			return 120;
		}
		else if (125 <= angle && angle < 155)
		{
			return 150;
		}
		else
		{
			return 30;
		}
	}

	// 设置区域指示器的颜色
	public void SetSkillCirState(bool enable)
	{
		// Includes inactive children, so hidden skill hints are tinted too. Every material's
		// _TintColor becomes blue when enabled and red otherwise.
		Renderer[] skillUI = _areaHint.GetComponentsInChildren<Renderer>(true);
		Color skillState = _colorRed;
		if (enable)
		{
			skillState = _colorBlue;
		}
		for(int i = 0; i < skillUI.Length; i++)
		{
			Renderer render = skillUI[i];
			for (int j = 0; j < render.materials.Length; ++j)
			{
				Material mat = render.materials[j];
				mat.SetColor("_TintColor", skillState);
			}
		}
	}
}
