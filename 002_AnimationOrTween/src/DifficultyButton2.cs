/*
 * Starts stage selection on click: it plays a sound, resets Avatar's section state and restarts a
 * particle effect, then branches on whether Avatar holds any stage info. With none, it calls
 * AvatarInfoMgr's CBGetPreParingRandomPlayGameInfo, posts a message with flag 10000 and hides the
 * effect after 0.4 s. Otherwise, after 0.4 s, MoveButtons slides the difficulty panel, opens
 * button 0 and restyles UI_Button_01. Both delayed methods use the CreateRandomButtonMgr that
 * OnClick looks up, so they work only after an OnClick that got past the tag lookup.
 */
using UnityEngine;

public class DifficultyButton2 : MonoBehaviour {
	
	GameObject Panel_easy_UIGrid;
	GameObject Button_SpecialShow,ButtonClick_ChoiceStage_Button_item_002,ButtonClick_ChoiceStage_Button_item_003;
	CreateRandomButtonMgr CreateRandomButton;
	LoadMenuData loadMenuData;
	ParticleSystem ButtonClick_ChoiceStage_Button_item_002_particleEffect,ButtonClick_ChoiceStage_Button_item_003_particleEffect;
	BoxCollider BoxCollider_ImageButton_UI_Button_01;
	GameObject Child_UIUP;
	TweenPosition Tween_Child_UIUP;
	GameObject Diff_Panel_Main;
	TweenPosition AddTweenPos;
	public int BtnSection;
	
	/// <summary>
	/// Awake runs before Start and GameObject.Find returns only active objects, so the effect is
	/// captured here while still active and then hidden in Start.
	/// </summary>
	void Awake () {
		Button_SpecialShow = GameObject.Find("ButtonClick_wave2_green");
	}

	// Use this for initialization
	void Start () {
		Button_SpecialShow.SetActive (false);
		ButtonClick_ChoiceStage_Button_item_003 = GameObject.Find("ButtonClick_ChoiceStage_Button_item_003");
		ButtonClick_ChoiceStage_Button_item_002 = GameObject.Find("ButtonClick_ChoiceStage_Button_item_002");
		
	}
	
	public void GiveBtnSectionNum(int num) {
		BtnSection = num;
	}
	
	void OnClick() {
		
		//Click Start Game Sound
		AudioController.AudioMgr.PlaySound("02_buttom", false, 0.0f);
		Singleton<Avatar>.instance().NowSection = 0;
		Singleton<Avatar>.instance().isMainHomePage = false;
		Button_SpecialShow.SetActive (true);
		ParticleSystem particleEffect = Button_SpecialShow.GetComponent<ParticleSystem>();
		// Clear before Play restarts the burst from empty, so a repeat click does not pile onto
		// particles left from the previous one.
		particleEffect.Clear();
		particleEffect.Play();
		
		Panel_easy_UIGrid = GameObject.FindGameObjectWithTag ("Panel_easy_UIGrid");
		if(Panel_easy_UIGrid == null){
			MonoBehaviour.print("################################################# DifficultyButton : NO Panel_easy_UIGrid");
			// Returning here schedules neither delayed method and leaves CreateRandomButton unset.
			return;
		}
		
		CreateRandomButton = Panel_easy_UIGrid.GetComponent<CreateRandomButtonMgr>();
		
		if(Singleton<Avatar>.instance().PlayerStageInfo_New.Count == 0){
			// Invoke names the method as a string, so renaming OpenButtonShineing or MoveButtons
			// without updating these literals silently stops the call.
			base.Invoke ("OpenButtonShineing", 0.4f);
			GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
			AvatarInfoMgr AvatarInfoMgrControll = avatarInfo.GetComponent<AvatarInfoMgr>();
			AvatarInfoMgrControll.CBGetPreParingRandomPlayGameInfo();
			Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
			Singleton<ErrorFlagSingleton>.instance().errorFlag = 10000;
		}	
		else {
			base.Invoke ("MoveButtons", 0.4f);
		}
		
	}
		
	void OpenButtonShineing() {
		Button_SpecialShow.SetActive (false);
		Singleton<Avatar>.instance().HintScrollDownArrowFlag = 1;
		CreateRandomButton.CloseButtonShineing ();
	
	}
	void MoveButtons () {
		
		Diff_Panel_Main = GameObject.FindGameObjectWithTag ("Diff_Panel_Main");
		
		AddTweenPos = Diff_Panel_Main.GetComponent<TweenPosition>();
		if(AddTweenPos == null)
		{
		AddTweenPos = Diff_Panel_Main.AddComponent<TweenPosition>();
		}
		AddTweenPos.duration = 0.1f;
		AddTweenPos.from = new Vector3(0.0f,0.0f,0.0f);
		AddTweenPos.to = new Vector3(-800.0f,0.0f,0.0f);
		// Reset before Play(true) rewinds a reused tween, so each run moves the panel again from x
		// 0 to x -800 instead of from where the last run ended.
		AddTweenPos.Reset();
		AddTweenPos.Play(true);
		
		CreateRandomButton.OpenButton (0);
		
		GameObject segment00Info_Button_GameObj_01_Tmp = GameObject.Find ("UI_Button_01");
		UISprite segment00Info_Button_GameObj_01 = segment00Info_Button_GameObj_01_Tmp.GetComponent<UISprite>();
		segment00Info_Button_GameObj_01.spriteName = "UI_Button_01";
		
		GameObject ImageButton_UI_Button_01_Tmp = GameObject.Find("ImageButton_UI_Button_01");
		UIImageButton ImageButton_UI_Button_01 = ImageButton_UI_Button_01_Tmp.GetComponent<UIImageButton>();
		// All three button states get the same sprite, so hovering or pressing shows no change.
		ImageButton_UI_Button_01.normalSprite = "UI_Button_01";
		ImageButton_UI_Button_01.hoverSprite = "UI_Button_01";
		ImageButton_UI_Button_01.pressedSprite = "UI_Button_01";
		
		BoxCollider_ImageButton_UI_Button_01 = ImageButton_UI_Button_01_Tmp.GetComponent<BoxCollider>();
		BoxCollider_ImageButton_UI_Button_01.enabled = true;
		
		base.Invoke ("OpenButtonShineing", 0.0f);
	}
	
	
}
