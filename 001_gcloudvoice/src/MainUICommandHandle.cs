/*
 * Flips the NGUI root's active state, based on whether it is currently active in the hierarchy.
 */
using UnityEngine;

public class MainUICommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
	{
		bool isActive = GlobalGameObject.Instance.NGUIRoot.gameObject.activeInHierarchy;

		GlobalGameObject.Instance.NGUIRoot.SetActive(!isActive);
	}
}
