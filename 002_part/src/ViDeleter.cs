public static class ViDeleter
{
	/// <summary>
	/// Destroys obj; a null obj is skipped.
	/// </summary>
	public static void Destroy(ViDeletableInterface obj)
	{
		if (obj != null)
		{
			obj.Destroy();
		}
	}
}
