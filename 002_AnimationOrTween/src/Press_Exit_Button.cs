/*
 * Backs out of the stage-detail view. A click plays the sound, clears iChooseASongButton and plays
 * a particle burst, and 0.3 seconds later ClosePage runs. ClosePage sends the start panel, rank
 * title and rank view up by 1500 in y and drops Child_UIUP in from y = 1000. It also reopens the
 * song buttons through the CreateRandomButtonMgr on Panel_easy_UIGrid, hides its play panel,
 * raises ImageButtonAtBottom and sets the scroll-hint flag to 1. Together this largely reverses
 * what RandomButtonController.Close_Button_Shining sets up.
 */
using UnityEngine;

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
		// Hidden only after being found, because GameObject.Find cannot see inactive objects; the
		// click handler reuses this stored reference.
		ButtonClick_wave1_yellow_03064.SetActive(false);

	}
	
	void OnClick(){
		
		AudioController.AudioMgr.PlaySound ("02_buttom", false);
		// Clearing iChooseASongButton lets the stage buttons and WantNewSongs react to clicks
		// again, since they act only while it is false.
		Singleton<Avatar>.instance ().iChooseASongButton = false;
		ButtonClick_wave1_yellow_03064.SetActive(true);
		
		ParticleSystem particleEffect = ButtonClick_wave1_yellow_03064.GetComponent<ParticleSystem>();
		particleEffect.Clear();
		particleEffect.Play(true);
		
		// The 0.3-second wait lets the particle burst show before the panels move.
		Invoke("ClosePage",0.3f);
		
	}
	
	void ClosePage(){
		GameObject ImageButton_StartPanel_AtBottom = GameObject.Find("ImageButton_StartPanel_AtBottom");
		if(ImageButton_StartPanel_AtBottom == null){
			print("################################################# ButtonController : NO Panel_easy_UIGrid"); 
		}
		
		TweenPosition Tween_StartPanel = ImageButton_StartPanel_AtBottom.GetComponent<TweenPosition>();
		// Each of the three panels moves from its rest position straight up 1500 units over 0.35
		// seconds, with x and z unchanged.
		Tween_StartPanel.from = new Vector3(0f,0f,-500f);
		Tween_StartPanel.to = new Vector3(0f,1500f,-500f);
		Tween_StartPanel.duration = 0.35f;
		Tween_StartPanel.Play(true);

		GameObject Panel_Friend_Rank_Title = GameObject.Find("Panel_Friend_Rank_Title");
		if(Panel_Friend_Rank_Title == null){
			print("################################################# ButtonController : NO Panel_easy_UIGrid"); 
		}
		TweenPosition Tween_Friend_Rank_Title = Panel_Friend_Rank_Title.GetComponent<TweenPosition>();
		Tween_Friend_Rank_Title.from = new Vector3(0f,0f,0f);
		Tween_Friend_Rank_Title.to = new Vector3(0f,1500f,0f);
		Tween_Friend_Rank_Title.duration = 0.35f;
		Tween_Friend_Rank_Title.Play(true);
		
		
		GameObject Panel_Friend_Rank = GameObject.Find("Panel_Rank_view");
		if(Panel_Friend_Rank == null){
			print("################################################# ButtonController : NO Panel_Friend_Rank"); 
		}
		TweenPosition Tween_Friend_Rank = Panel_Friend_Rank.GetComponent<TweenPosition>();
		Tween_Friend_Rank.from = new Vector3(0f,0f,0f);
		Tween_Friend_Rank.to = new Vector3(0f,1500f,0f);
		Tween_Friend_Rank.duration = 0.35f;
		Tween_Friend_Rank.Play(true);
 
		 
		
		 // Child_UIUP drops in from y = 1000 after 0.1 seconds. Its duration is not set here, so
		 // the value the tween already holds is used.
		 Tween_Child_UIUP.from = new Vector3(0f,1000f,0f);
         Tween_Child_UIUP.to = new Vector3(0f,0f,0f);
         Tween_Child_UIUP.delay = 0.1f;
         Tween_Child_UIUP.Play(true);
		
		GameObject Panel_easy_UIGrid = GameObject.Find("Panel_easy_UIGrid");
		if(Panel_easy_UIGrid == null){
			print("################################################# ButtonController : NO Panel_easy_UIGrid"); 
		}
		CreateRandomButtonMgr CreateRandomButton = Panel_easy_UIGrid.GetComponent<CreateRandomButtonMgr>();
		// OpenButton(0) and hiding Panel_play bring back the song list that Close_Button_Shining
		// closed with CloseButton(0).
		CreateRandomButton.OpenButton(0);
		CreateRandomButton.Panel_play.SetActive(false);
		
		CreateRandomButton.CloseButtonShineing();	
		
		
		GameObject ImageButtonAtBottom = GameObject.Find("ImageButtonAtBottom");
		// Plays the object's one TweenPosition back, the reverse of the stage choice's.
		TweenPosition Tween_ImageButtonAtBottom = UITweener.Begin<TweenPosition>(ImageButtonAtBottom, 0.2f);
		// ImageButtonAtBottom rises from y = -200 back to 0, undoing the drop that
		// Close_Button_Shining gives it.
		Tween_ImageButtonAtBottom.from = new Vector3(0f,-200f,-500f);
		Tween_ImageButtonAtBottom.to = new Vector3(0f,0f,-500f);
		Tween_ImageButtonAtBottom.duration = 0.2f;
		Tween_ImageButtonAtBottom.Play(true);
		
		ButtonClick_wave1_yellow_03064.SetActive(false);
		
		// Set back to 1 here, while a stage button's OnClick sets it to 0.
		Singleton<Avatar>.instance().HintScrollDownArrowFlag=1;
		
	}
}
