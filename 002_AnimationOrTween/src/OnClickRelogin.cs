using UnityEngine;

/// <summary>
/// Reloads scene 0. The handler is named Onclick, so a caller must use that exact name.
/// </summary>
public class OnClickRelogin : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void Onclick()
	{
		Application.LoadLevel(0);
	}
}
