/// <summary>
/// UI key codes: Debug is 1, and Max is 2.
/// </summary>
public class UIKeyDefine
{
	public	const int		Debug	= 1;
	public	const int		Max		= 2;

    public UIKeyDefine()
    {
    }
}
