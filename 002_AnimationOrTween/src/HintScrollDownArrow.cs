/*
 * Each frame, shows the down arrow only while both avatar flags equal 1 and the scroll bar is
 * below its end value of 1.
 */
using UnityEngine;

public class HintScrollDownArrow : MonoBehaviour {
    public GameObject Panel_easy_ScrollBar;
    public GameObject Sprite_UI_Button_29_Arrow; 
	private UIScrollBar UIScrollBar_HintScrollDownArrow;
	
	// Use this for initialization
	void Start () {	
	    UIScrollBar_HintScrollDownArrow = Panel_easy_ScrollBar.GetComponent<UIScrollBar>();
		// Starts hidden, so the arrow only appears once Update finds all three conditions true.
		Sprite_UI_Button_29_Arrow.SetActive(false);		
	}
	
	// Update is called once per frame
	void Update () {		
		if(Singleton<Avatar>.instance().HintScrollDownArrowFlag == 1) {
		    // scrollValue reaches 1 at the end of the scroll range, which hides the arrow there.
		    if(UIScrollBar_HintScrollDownArrow.scrollValue < 1 && Singleton<Avatar>.instance().OpenScrollDownArrowFlag == 1) {
				Sprite_UI_Button_29_Arrow.SetActive(true);
			} else {
				Sprite_UI_Button_29_Arrow.SetActive(false);				
			}
		} else {
			Sprite_UI_Button_29_Arrow.SetActive(false);				
		}
	}
}
