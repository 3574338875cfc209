/*
 * Hides the assigned double-check panel as soon as the scene starts.
 */
using UnityEngine;

public class DoubleCheckMgr : MonoBehaviour {
	public GameObject UI_DoubleCheck;
	void Start () {
		UI_DoubleCheck.SetActive(false);
	}

}
