/*
 * Stateless helpers that carry out bot commands on one of two paths chosen by isLogic. The logic
 * path acts directly on the GameUnit, through its _NetWork handlers or Spell, and uses the logic
 * timer and random source. The other path sends the command through CellPlayerRakNetInvoker and
 * uses the visual timer and random source.
 */
using System;
public class HeroAI_Static_func
{
	public static void SetTime( ViTimeNode1 node, int deltaTime, ViTimeNode1.Callback dele, bool isLogic )
	{
		if( isLogic )
		{
			LogicTimer.Instance.SetTime(node,deltaTime,dele);
		}
		else
		{
			VisualTimer.Instance.SetTime(node,deltaTime,dele);
		}
	}
	
	public static void MoveTo(GameUnit hero, int iDir, bool isLogic)
	{
		if( isLogic )
		{
			hero.OnMove_NetWork(iDir);
		}
		else
		{
			CellPlayerRakNetInvoker.MoveTo((short)iDir);
		}
	}
	
	public static void StopMove(GameUnit hero, bool isLogic)
	{
		if( isLogic )
		{
			hero.OnStop_NetWork();
		}
		else
		{
			CellPlayerRakNetInvoker.StopMove();
		}
	}
	   
	public static void DoAttack( GameUnit hero, GameUnit target, bool isLogic )
	{
		// Type stays 0 when the target is none of hero, building or soldier.
		short type = 0;
        if (target.IsHero())
		{
			type = (short)ATTACK_TYPE.ATTACK_HERO;
		}
        else if (target.IsBuilding())
		{
			type = (short)ATTACK_TYPE.ATTACK_BUILDING;
		}
        else if (target.IsSoldier())
		{
			type = (short)ATTACK_TYPE.ATTACK_SOLDIER;
		}
		
		if( isLogic )
		{
			hero.OnAttack_NetWork(type);
		}
		else
		{
			CellPlayerRakNetInvoker.DoAttack(ViIntConvertor.UInt16(type));
		}
	}
	
	public static void DoSpell( GameUnit hero, short index, bool isLogic )
	{	
		if( isLogic )
		{
			// With no explicit target the hero itself is the apply target, and CurrentSpellID
			// records the slot.
			ApplyTarget target = new ApplyTarget();
			target.Init ( hero );
            hero.Spell(index, target);
			hero.CurrentSpellID = index;
		}
		else
		{
			CellPlayerRakNetInvoker.DoSpell(index);
		}
	}
	
	public static void DoSpell( GameUnit hero, short index, int angle, bool isLogic )
	{
		if( isLogic )
		{
			hero.OnSpell_NetWork(index,angle);
		}
		else
		{
			CellPlayerRakNetInvoker.DoSpell(index,angle);
		}
	}
	
	public static void DoSpell( GameUnit hero, short index, int x, int z, bool isLogic )
	{
		if( isLogic )
		{
			hero.OnSpell_NetWork(index,x,z);
		}
		else
		{
			CellPlayerRakNetInvoker.DoSpell(index,x,z);
		}
	}
	
	public static void DoSpell( GameUnit hero, short index, GameUnit target, bool isLogic )
	{
        if (isLogic)
        {
			ApplyTarget selfTarget = new ApplyTarget();
			selfTarget.Init ( target );
            hero.Spell(index, selfTarget);
			hero.CurrentSpellID = index;
		}
		else
		{
			// This path sends only the slot index; the target is not passed.
			CellPlayerRakNetInvoker.DoSpell(index);
		}
	}
	
	public static void BuyItem(GameUnit hero, int itemID, bool isLogic)
	{
		if (isLogic)
		{
            hero.OnBuyItem_NetWork(itemID);
		}
		else
		{
			CellPlayerRakNetInvoker.BuyItem(itemID);
		}
	}
	
	public static int RandomValue(int min,int max, bool isLogic)
	{
		if( isLogic )
		{
			return LogicRandom.Value(min,max);
		}
		else
		{
			return VisualRandom.Value(min,max);
		}
	}
}
