/*
 * On press down, plays the button sound and slides Child_UIUP from x = 1000 back to the origin
 * after a 0.1-second delay. It then asks the MenuSencesMgr on SencesMgr to return to menu page 0.
 * Both objects are looked up once in Start.
 */
using UnityEngine;

public class PressXandExit : MonoBehaviour {
	
	private MenuSencesMgr SencesMgr;
	
	private GameObject Child_UIUP;
	private TweenPosition Tween_Child_UIUP;
	
	void Start () {
		SencesMgr = GameObject.Find("SencesMgr").GetComponent<MenuSencesMgr>();
		
		Child_UIUP = GameObject.Find("Child_UIUP");
		Tween_Child_UIUP = Child_UIUP.GetComponent<TweenPosition>();
	}
	
	void OnPress(bool isPressed){
		if(isPressed){
			AudioController.AudioMgr.PlaySound("02_buttom", false);
			
			Tween_Child_UIUP.from = new Vector3(1000f,0f,0f);
			Tween_Child_UIUP.to = new Vector3(0f,0f,0f);
			Tween_Child_UIUP.delay = 0.1f;
			Tween_Child_UIUP.Play(true);
			
			SencesMgr.ReturnMenuPage(0);
		}
	}
}
