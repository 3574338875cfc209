using UnityEngine;

/// <summary>
/// Reloads scene 0 when clicked.
/// </summary>
public class OnClickRelogin : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		Application.LoadLevel(0);
	}
}
