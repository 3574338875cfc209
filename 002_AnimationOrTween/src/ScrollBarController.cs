using UnityEngine;

public class ScrollBarController : MonoBehaviour {
	Vector2 startpos;
	Vector2 endpos;	
	float startTime;
	UIScrollBar con_value;
	public float scrollbar_percent;
	// Use this for initialization
	void Awake()
	{
		
		con_value = gameObject.GetComponent<UIScrollBar>();
		
	}
	void Start () {

		scrollbar_percent = 0;
		startpos = endpos = Vector2.zero;
		con_value.alpha = 0.0f;
	}
	void Update()
	{
		// The bar size is forced to this fixed value every frame, so the check below always
		// passes.
		scrollbar_percent = 0.23333333f;
		
		//bar滑動
		if(scrollbar_percent<1){
		CreateScrollBar();
		
		}
	}
	void CreateScrollBar(){
		con_value.barSize = scrollbar_percent;	
		
		if(Input.touchCount>0)
		{
			Touch afterSlide = Input.touches[0];
			//拖动开始   
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{   
				startpos = Input.GetTouch(0).position;   
				startTime = Time.time;   
			}   
			//拖动中   
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{   
				// Only the direction sign is used; each Moved frame shifts scrollValue by a fixed
				// 0.05.
				float direction = Mathf.Sign(afterSlide.position.y - startpos.y);   
				float speed = (Time.time - startTime);   
				float slideSpeed = direction / speed;   
				if(direction<0 && speed>0)
				{   
					con_value.scrollValue = con_value.scrollValue + 0.05f;
				}   
				else if(direction>0 && speed>0)
				{   
					con_value.scrollValue = con_value.scrollValue - 0.05f;   
				}   
			}   
			//拖动结束   
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{   
				endpos = Input.GetTouch(0).position;   
				float direction = Mathf.Sign(afterSlide.position.y - startpos.y);   
				// Time since the touch began; a touch that begins and ends in one frame gives zero
				// and no step.
				float speed = (Time.time - startTime);   
				float slideSpeed = direction / speed;   
				if(direction<0 && speed>0 && slideSpeed < -10)
				{   
					con_value.scrollValue = con_value.scrollValue + 0.05f;
				}   
				else if(direction>0 && speed>0 && slideSpeed > 10)
				{   
					con_value.scrollValue = con_value.scrollValue - 0.05f;
				}   
			}   
		}
	}
}
