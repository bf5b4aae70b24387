/// <summary>
/// Axis-aligned rectangle on the ground: corner (x, y) and size, in logic units.
/// </summary>
public struct ViRect
{
	public int x;
	public int y;
	public int width;
	public int height;

	public ViRect(int x, int y, int width, int height)
	{
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}
}
