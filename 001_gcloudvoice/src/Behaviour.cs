/// <summary>
/// Shared constants for animation clip names, AI state numbers and spell key slots. AnimationDef
/// gives code-facing names to clip name strings. AIState numbers states from 0 upward, with Max
/// after the last state. SpellKey holds slot ids that do not form one dense range.
/// </summary>
public static class AnimationDef
{
	public static readonly string Idle = "Idle";
	public static readonly string Idle02 = "Idle02";
	public static readonly string Idle03 = "Idle03";
	public static readonly string Run = "Run";
	public static readonly string Run02 = "Run02";
	public static readonly string Run_B = "Run_B";
	public static readonly string Run_F = "Run_F";
	public static readonly string Run_L = "Run_L";
	public static readonly string Run_R = "Run_R";
	public static readonly string Die = "Die";
	public static readonly string Enter = "Enter";
	public static readonly string AttackB = "AttackB";
	/// <summary>
	/// Field names count from 1 while clip names are zero-padded, so Attack1 plays "Attack01" and
	/// Spell1 plays "Skill01".
	/// </summary>
	public static readonly string Attack1 = "Attack01";
	public static readonly string Attack2 = "Attack02";
	public static readonly string Attack3 = "Attack03";
	public static readonly string Spell1 = "Skill01";
	public static readonly string Spell1_S = "Skill01_S";
	public static readonly string Spell1_S_B = "Skill01_S_B";
	public static readonly string Spell1_L = "Skill01_L";
	public static readonly string Spell1_E = "Skill01_E";
	public static readonly string Spell2 = "Skill02";
	public static readonly string Spell2_2 = "Skill02_2";
	public static readonly string Spell2_S = "Skill02_S";
	public static readonly string Spell2_L = "Skill02_L";
	public static readonly string Spell2_E = "Skill02_E";
	public static readonly string Spell3 = "Skill03";
	public static readonly string Spell3_S = "Skill03_S";
	public static readonly string Spell3_L = "Skill03_L";
	public static readonly string Spell3_E = "Skill03_E";
	public static readonly string Back_L = "Back_L";
	public static readonly string Back_E = "Back_E";
	public static readonly string Jump = "Jump";
    public static readonly string Idle01 = "Idle01";
}

public class AIState
{
	public const int Idle = 0;
	public const int Move = 1;
	public const int AttackEnity = 2;
	public const int Attack = 3;
	public const int Patrol = 4;		
	public const int Spell = 5;
	public const int Death = 6;
	public const int SpellTarget = 7;
	public const int Charge = 8;
	public const int GoHome = 9;
	public const int Hold = 10;
	public const int Swoon = 11;
	public const int BlowUp = 12;
	/// <summary>
	/// Max equals the number of states (13), so it can size arrays indexed by state. It has to move
	/// up whenever a state is added.
	/// </summary>
	public const int Max = 13;
}

/// <summary>
/// No constant takes 4 or 15 to 29, and the attack keys start at 30, so loops over consecutive
/// numbers would hit ids without a name.
/// </summary>
public class SpellKey
{
	public const int Spell0 = 0;
	public const int Spell1 = 1;
	public const int Spell2 = 2;
	public const int Spell3 = 3;
	public const int BackHome = 5;
	public const int CommonSkill2 = 6;
	public const int CommonSkill3 = 7;   
	public const int CommonSkill4 = 8;
	public const int CommonSkill5 = 9;
	public const int EquipmentSkill1 = 10;
	public const int EquipmentSkill2 = 11;
	public const int EquipmentSkill3 = 12;
	public const int EquipmentSkill4 = 13;
	public const int EquipmentSkill5 = 14;
	public const int AttackHero = 30;
	public const int AttackSoldier = 31;
	public const int AttackTurret = 32;
}
