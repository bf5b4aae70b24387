/// <summary>
/// Integer key codes for mouse buttons, attack, five spells, hold, stop and four more keys. Max is
/// 20, above the highest code 15, leaving 16 to 19 free.
/// </summary>
public class GameKeyDefine
{
	public const int	MouseLeft = 0;
	public const int	MouseRight = 1;
	public const int	MouseMiddle = 2;
	public const int	Attack = 3;
	public const int	Spell1 = 4;
	public const int	Spell2 = 5;
	public const int	Spell3 = 6;
	public const int	Spell4 = 7;
	public const int	Spell5 = 8;
	public const int	Hold = 9;
	public const int	Stop = 10;
	public const int	CodeB = 11;
	public const int	Alpha1 = 12;
	public const int	Alpha2 = 13;
	public const int	Alpha3 = 14;
	public const int	CodeQ = 15;
	public	const int	Max	= 20;

    public GameKeyDefine()
    {
	}
    
}
