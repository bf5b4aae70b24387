/*
 * Flips the entity-name UI root's active state, based on whether it is currently active in the
 * hierarchy.
 */
using UnityEngine;

public class RoleHintCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
	{
		bool isActive = GlobalGameObject.Instance.UIEnityNameRoot.gameObject.activeInHierarchy;

		GlobalGameObject.Instance.UIEnityNameRoot.gameObject.SetActive( !isActive);
	}
}
