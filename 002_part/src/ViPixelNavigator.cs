/// <summary>
/// Grid navigation callbacks: DeleValue tells whether the cell (x, y) is blocked.
/// </summary>
public class ViPixelNavigator
{
	public delegate bool DeleValue(int x, int y);
}
