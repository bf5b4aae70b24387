/*
 * Runs a spell through timed phases driven by LogicTimer: front swing (Spell), back swing (Cast)
 * and back to None. Init must come before Spell, which returns early otherwise, and Set fixes the
 * phase lengths. Spell asks IsSpell, calls OnSpell and schedules three timer nodes; their
 * callbacks move _state and call the OnCast and OnEnd hooks that subclasses override. Speed is a
 * per-mille rate where 1000 is normal, used both to scale phase lengths and to retime nodes
 * already running.
 */
using UnityEngine;
///////////////////////////////////////////////////
//	技能释放 基础
///////////////////////////////////////////////////
public class SpellInterface : ViDeletableInterface
{
	public enum SpellState
	{
		None,				// 未释放
		Spell,				// 前段
		Cast,				// 后摇
	};

	private bool				_inited					= false;

	private int					_cast1Time				;		// 前段
	private int					_cast2Time				;		// 后摇
	private int					_endTime				;		// 收招结束时间
	private GameUnit			_entity					;		// 释放对象
	private SpellState			_state					;		// 释放状态
	protected EffectInterface	_spellEffect			;		// 释放特效
	
	private ViTimeNode1			_timeCast1Node			= new ViTimeNode1();	// 释放节点
	protected ViTimeNode1		_timeCast2Node			= new ViTimeNode1();	// 技能结束节点
	protected ViTimeNode1		_timeEndNode			= new ViTimeNode1();	// 技能结束节点

	private ApplyTarget			_applyTarget			= new ApplyTarget();	// 施法对象

	// NOTE : 默认速度是 1000
	protected int				_defaultSpeed			= 1000;					// 整体技能时间倍率
	/// <summary>
	/// Rate used by Set: a higher value shortens every phase.
	/// </summary>
	protected int				_speed					= 1000;					// 整体技能时间倍率

	public SpellInterface()
    {

    }
	// 释放角色
	public GameUnit SpellEntity
	{
		get { return _entity; }
	}

	// 释放状态
	public SpellInterface.SpellState State
	{
		get { return _state; }
	}

	// 释放目标
	public ApplyTarget Target
	{
		get { return _applyTarget; }
	}

	// 技能总时间
	public int SpellTime
	{
		get { return _cast1Time + _cast2Time + _endTime; }
	}

	// 初始化
	public void Init(GameUnit entity)
	{
		_entity = entity;
		_inited = true;
	}

	// 初始化
	public void Set(int castTime1, int castTime2, int endTime, int waitTime)
	{
		// 这个是收招的时间
		_cast1Time = ViIntMath.Divide(castTime1 * 1000, _speed);	// 前摇阶段
		_cast2Time = ViIntMath.Divide(castTime2 * 1000, _speed);	// 等待阶段
		// Example: endTime 600 at _speed 1000 stays 600; at 2000 it becomes 300.
		_endTime = ViIntMath.Divide(endTime * 1000, _speed);
	}

	// 设置目标
	public void SetTarget(GameUnit entity)
	{
		_applyTarget.Init(entity);
	}

	// 设置目标
	public void SetTarget(ViInt3 pos)
	{
		_applyTarget.Init(pos);
	}

	// 设置目标
	public void SetTarget(ApplyTarget target)
	{
		_applyTarget.Init(target);
	}

	// 设置释放倍率
	public void SetSpeed(int oldSpeed,int newSpeed)
	{
		// Clamped to at least 100, which also keeps the divisor in Set above zero; only attached
		// nodes are retimed, and stored phase lengths change on the next Set.
		newSpeed = ViMathDefine.Max(100, newSpeed);
		_speed = newSpeed;
		if (_timeCast1Node.IsAttach())
		{
			LogicTimer.Instance.SetFreq(_timeCast1Node, oldSpeed, newSpeed);
		}
		if (_timeCast2Node.IsAttach())
		{
			LogicTimer.Instance.SetFreq(_timeCast2Node, oldSpeed, newSpeed);
		}
		if (_timeEndNode.IsAttach())
		{
			LogicTimer.Instance.SetFreq(_timeEndNode, oldSpeed, newSpeed);
		}
	}

	// 清理数据
	public void Clear()
	{
		ViDebuger.Debug("222");
		_state = SpellState.None;
		_timeCast1Node.Detach();
		_timeCast2Node.Detach();
		_applyTarget.Clear();
	}

	// 结束
	public virtual void End()
	{
	}

	// 释放对象
	public virtual void Destroy()
	{
		Clear();
		_entity			= null;
		_spellEffect	= null;
		_timeCast1Node	= null;
		_timeCast2Node	= null;
		// Clear does not touch _timeEndNode, so it is detached here before being dropped.
		_timeEndNode.Detach();
		_timeEndNode	= null;
	}

	// 取消释放
	public void Cancel()
	{ 
		OnCancel(); 
	}

	// 是否完成
	public bool IsDone()
	{ 
		return _state == SpellState.None;
	}

	// 是否可以打断
	public bool IsBreak()
	{
		// Only the front swing blocks interruption; None and Cast both allow it.
		return _state != SpellState.Spell;
	}

	// 是否指向或施放
	public bool IsCasting()
	{
		return _state != SpellState.None;
	}

	// 是否冷却
	public virtual bool IsCooling()
	{ 
		return false; 
	}

	// 是否能施放
	protected virtual bool IsSpell()
	{ 
		return true; 
	}

	// 开始释放
	public void Spell()
	{
		// 判定初始化
		if (!_inited)
		{
			return;
		}

		if (IsSpell())
		{
			OnSpell();
			LogicTimer.Instance.SetTime(_timeCast1Node, _cast1Time, OnCast1);
			LogicTimer.Instance.SetTime(_timeCast2Node, _cast1Time + _cast2Time, OnCast2);
			// Example: phases 300, 200 and 500 put OnCast1 at 300, OnCast2 at 500 and OnEnd at
			// 900; the end fires 100 early but never before 1.
			LogicTimer.Instance.SetTime(_timeEndNode, ViMathDefine.Max(1, SpellTime - 100), OnEnd);
			_state = SpellState.Spell;
		}
	}

	// 前段结束
	private void OnCast1(ViTimeNodeInterface node)
	{
		ViDebuger.Debug("111");
		if (_cast2Time == 0)
		{
			// With no back-swing time both nodes are due together, so the Cast state is set here
			// and the duplicate node detached before OnCast runs.
			OnCast2(null);
			_timeCast2Node.Detach() ;
		}
		OnCast();
	}

	// 后摇结束
	private void OnCast2(ViTimeNodeInterface node)
	{
		_state = SpellState.Cast;
	}

	// 总结束
	private void OnEnd(ViTimeNodeInterface node)
	{
		// State returns to None before the hook, so OnEnd overrides already see IsDone as true.
		_state = SpellState.None;
		OnEnd();
	}

	protected virtual void OnCancel()
	{
	}

	protected virtual void OnSpell()
	{
	}

	protected virtual void OnCast()
	{
	}
	protected virtual void OnEnd()
	{
	}
}
