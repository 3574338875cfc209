using UnityEngine;

/// <summary>
/// Exit button on the start panel: slides the panels away and brings the stage list back.
/// </summary>
public class Press_Exit_Button : MonoBehaviour {
	
	private GameObject ButtonClick_wave1_yellow_03064;
	private GameObject Child_UIUP;
	private TweenPosition Tween_Child_UIUP;
	
	void Start () {
		Child_UIUP = GameObject.Find("Child_UIUP");
		Tween_Child_UIUP = Child_UIUP.GetComponent<TweenPosition>();
		
		ButtonClick_wave1_yellow_03064 = GameObject.Find("ButtonClick_wave1_yellow_03064");
		if(ButtonClick_wave1_yellow_03064 == null){
			print("################################################# ButtonClick_wave1_yellow_03064 : NO ButtonClick_wave1_yellow_03064"); 
		}
		ButtonClick_wave1_yellow_03064.SetActive(false);

	}
	
	void OnClick(){
		
		AudioController.AudioMgr.PlaySound ("02_buttom", false);
		// Frees the choose lock so stages can be picked again.
		Singleton<Avatar>.instance ().iChooseASongButton = false;
		ButtonClick_wave1_yellow_03064.SetActive(true);
		
		ParticleSystem NewButtonSystem = ButtonClick_wave1_yellow_03064.GetComponent<ParticleSystem>();
		NewButtonSystem.Clear();
		NewButtonSystem.Play(true);
		
		// Waits 0.3 s so the particles show before the panels move.
		Invoke("ClosePage",0.3f);
		
	}
	
	void ClosePage(){
		// This reverses the stage button's Close_Button_Shining: the start panel and ranking move
		// up off screen while the top bar returns.
		GameObject Panel_easy_UIGrid2 = GameObject.Find("ImageButton_StartPanel_AtBottom");
		if(Panel_easy_UIGrid2 == null){
			print("################################################# ButtonController : NO Panel_easy_UIGrid"); 
		}
		
		TweenPosition tween_5 = Panel_easy_UIGrid2.GetComponent<TweenPosition>();
		tween_5.from = new Vector3(0f,0f,-500f);
		tween_5.to = new Vector3(0f,1500f,-500f);
		tween_5.duration = 0.35f;
		tween_5.Play(true);

		GameObject Panel_Friend_Rank_Title = GameObject.Find("Panel_Friend_Rank_Title");
		if(Panel_Friend_Rank_Title == null){
			print("################################################# ButtonController : NO Panel_easy_UIGrid"); 
		}
		TweenPosition tween_10 = Panel_Friend_Rank_Title.GetComponent<TweenPosition>();
		tween_10.from = new Vector3(0f,0f,0f);
		tween_10.to = new Vector3(0f,1500f,0f);
		tween_10.duration = 0.35f;
		tween_10.Play(true);
		
		
		GameObject Panel_Friend_Rank = GameObject.Find("Panel_Rank_view");
		if(Panel_Friend_Rank == null){
			print("################################################# ButtonController : NO Panel_Friend_Rank"); 
		}
		TweenPosition tween_11 = Panel_Friend_Rank.GetComponent<TweenPosition>();
		tween_11.from = new Vector3(0f,0f,0f);
		tween_11.to = new Vector3(0f,1500f,0f);
		tween_11.duration = 0.35f;
		tween_11.Play(true);
 
		 
		
		 Tween_Child_UIUP.from = new Vector3(0f,1000f,0f);
         Tween_Child_UIUP.to = new Vector3(0f,0f,0f);
         Tween_Child_UIUP.delay = 0.1f;
         Tween_Child_UIUP.Play(true);
		
		GameObject Panel_easy_UIGrid = GameObject.Find("Panel_easy_UIGrid");
		if(Panel_easy_UIGrid == null){
			print("################################################# ButtonController : NO Panel_easy_UIGrid"); 
		}
		CreateRandomButtonMgr ButtonMainControll = Panel_easy_UIGrid.GetComponent<CreateRandomButtonMgr>();
		ButtonMainControll.OpenButton(0);
		ButtonMainControll.Panel_play.SetActive(false);
		
		ButtonMainControll.CloseButtonShineing();	
		
		
		GameObject ImageButtonAtBottom = GameObject.Find("ImageButtonAtBottom");
		// Plays the object's one TweenPosition back, the reverse of the stage choice's.
		TweenPosition tween_14 = UITweener.Begin<TweenPosition>(ImageButtonAtBottom, 0.2f);
		tween_14.from = new Vector3(0f,-200f,-500f);
		tween_14.to = new Vector3(0f,0f,-500f);
		tween_14.duration = 0.2f;
		tween_14.Play(true);
		
		ButtonClick_wave1_yellow_03064.SetActive(false);
		
		// Turns the scroll hint back on; the stage button turned it off.
		Singleton<Avatar>.instance().HintScrollDownArrowFlag=1;
		
	}
}
