/*
 * Declares a class with an empty constructor and an empty static Test method.
 */
using UnityEngine;

public class Demo_Angle {
	public Demo_Angle() {
	}

	public static void Test() {
	}
}
