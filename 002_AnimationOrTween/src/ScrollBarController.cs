/*
 * Drives an NGUI UIScrollBar from touch input. Start hides the bar. Each Update forces the bar
 * size to 0.23333333, and because that is below 1 it always runs CreateScrollBar. While the first
 * touch moves, scrollValue shifts by 0.05 every frame, and a fast release adds one more step.
 */
using UnityEngine;

public class ScrollBarController : MonoBehaviour {
	Vector2 startpos;
	Vector2 endpos;	
	float startTime;
	UIScrollBar scrollBar;
	public float scrollbar_percent;
	// Use this for initialization
	void Awake()
	{
		
		scrollBar = gameObject.GetComponent<UIScrollBar>();
		
	}
	void Start () {

		scrollbar_percent = 0;
		startpos = endpos = Vector2.zero;
		scrollBar.alpha = 0.0f;
	}
	void Update()
	{
		scrollbar_percent = 0.23333333f;
		
		//bar滑動
		if(scrollbar_percent<1){
		CreateScrollBar();
		
		}
	}
	void CreateScrollBar(){
		scrollBar.barSize = scrollbar_percent;	
		
		if(Input.touchCount>0)
		{
			Touch touch = Input.touches[0];
			//拖动开始   
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{   
				startpos = Input.GetTouch(0).position;   
				startTime = Time.time;   
			}   
			//拖动中   
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{   
				// Mathf.Sign returns 1 for zero, so direction is always -1 or 1. A downward drag
				// gives -1 and raises scrollValue.
				float direction = Mathf.Sign(touch.position.y - startpos.y);   
				float slideTime = (Time.time - startTime);   
				float slideSpeed = direction / slideTime;   
				if(direction<0 && slideTime>0)
				{   
					scrollBar.scrollValue = scrollBar.scrollValue + 0.05f;
				}   
				else if(direction>0 && slideTime>0)
				{   
					scrollBar.scrollValue = scrollBar.scrollValue - 0.05f;   
				}   
			}   
			//拖动结束   
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{   
				endpos = Input.GetTouch(0).position;   
				float direction = Mathf.Sign(touch.position.y - startpos.y);   
				float slideTime = (Time.time - startTime);   
				// slideSpeed is direction divided by seconds held. A downward flick released after
				// 0.05 s gives -20, which passes -10 and adds one step; after 0.1 s or longer it
				// is -10 or above and adds nothing.
				float slideSpeed = direction / slideTime;   
				if(direction<0 && slideTime>0 && slideSpeed < -10)
				{   
					scrollBar.scrollValue = scrollBar.scrollValue + 0.05f;
				}   
				else if(direction>0 && slideTime>0 && slideSpeed > 10)
				{   
					scrollBar.scrollValue = scrollBar.scrollValue - 0.05f;
				}   
			}   
		}
	}
}
