/*
 * Holds an empty nested listener class and an empty static Test method that does nothing.
 */
using UnityEngine;

public class Demo_Route
{

	private class Listener
	{
		public Listener()
		{
		}
	}

	public static void Test()
	{
	}
}
