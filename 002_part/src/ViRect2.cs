/// <summary>
/// Rectangle given by its two corners [minX, maxX] x [minZ, maxZ].
/// </summary>
public struct ViRect2
{
	public int minX;
	public int minZ;
	public int maxX;
	public int maxZ;

	public ViRect2(int minX, int minZ, int maxX, int maxZ)
	{
		this.minX = minX;
		this.minZ = minZ;
		this.maxX = maxX;
		this.maxZ = maxZ;
	}

	/// <summary>
	/// Squared distance from (x, z) to the rectangle; 0 inside it.
	/// </summary>
	public long GetDistance2(int x, int z)
	{
		long dx = x < minX ? (long)minX - x : (x > maxX ? (long)x - maxX : 0);
		long dz = z < minZ ? (long)minZ - z : (z > maxZ ? (long)z - maxZ : 0);
		return dx * dx + dz * dz;
	}
}
