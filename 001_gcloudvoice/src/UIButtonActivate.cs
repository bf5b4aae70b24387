/*
 * Clicking sets the assigned target's active state to the state flag.
 */
using UnityEngine;

[AddComponentMenu ("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour {

	public GameObject target;
	public bool state = true;

	void OnClick()
	{
		if (target != null)
			NGUITools.SetActive(target, state);
	}
}
