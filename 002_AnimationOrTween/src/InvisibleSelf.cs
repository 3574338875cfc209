/*
 * Invisible deactivates the GameObject this component is attached to.
 */
using UnityEngine;

public class InvisibleSelf : MonoBehaviour {
	void Start () {
	
	}
	
	public void Invisible(){
		gameObject.SetActive (false);

	}
	
	public void InvisibleDragPoint(){

	}   
}
