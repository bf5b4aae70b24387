/// <summary>
/// Integer codes for input modes, from Normal 0 to BackHome 5.
/// </summary>
public class InputState
{
	public	const int		Normal		= 0;
	public	const int		Attack		= 1;
	public	const int		Shift		= 2;
	public	const int		Pick		= 3;
	public	const int		Spell		= 4;
	public	const int		BackHome	= 5;


	public InputState()
	{
	}
}
