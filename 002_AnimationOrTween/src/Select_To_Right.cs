using UnityEngine;

public class Select_To_Right : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		// Only plays the click sound.
		AudioController.AudioMgr.PlaySound("02_buttom",false,0f,0);
	}
}
