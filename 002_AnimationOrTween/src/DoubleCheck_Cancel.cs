/*
 * On click, clears the shared Avatar song-choice flag and hides the assigned panel.
 */
using UnityEngine;

public class DoubleCheck_Cancel : MonoBehaviour {
	public GameObject UI_DoubleCheck_Cancel;

	void OnClick()
	{
		Singleton<Avatar>.instance().iChooseASongButton=false;
		UI_DoubleCheck_Cancel.SetActive(false);

	}
}
