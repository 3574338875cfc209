using UnityEngine;

/// <summary>
/// Very simple script that will activate the specified object(s) when clicked.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	void OnClick()
	{
		if (target != null)
		{
			// state decides whether the target is activated or deactivated; a null target is
			// ignored.
			NGUITools.SetActive(target, state);
		}
	}
}
