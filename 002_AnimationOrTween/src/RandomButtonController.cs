/*
 * Fills in one stage button from the shared stage table and reacts to its click. SetBtnInfo must
 * run before any click: it reads PlayerStageInfo_New[stage] and finds each child widget by its
 * template name. It renames each widget with the stage number, so a later button's lookup of the
 * same template name does not return it. It then sets the difficulty sprite and label, stars, song
 * name and power, and starts LoadSongPic for the album art. A click, while no other choice is in
 * progress, plays a burst; half a second later Close_Button_Shining slides the detail panels in,
 * refreshes the friend ranks if the stage changed and copies the stage into Avatar.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class RandomButtonController : MonoBehaviour {

	private GameObject Label_StageName;
	private GameObject Sprite_UI_BaseMap;
	private GameObject Button_StarBase;
	private GameObject Button_Star0;
	private GameObject Button_Star1;
	private GameObject Button_Star2;
	
	private GameObject Label_SoungName;
	private GameObject Label_NeedPower;
	private GameObject label_num;
	private GameObject Texture_Icon_Object_Album;
	private GameObject Label_change;
	
	/// <summary>
	/// Not looked up by this code, so it must be set on the component before SetBtnInfo runs, which
	/// reads its ParticleSystem.
	/// </summary>
	public GameObject ButtonClick_ChoiceStage;
	private ParticleSystem ButtonClick_ChoiceStage_particleEffect;

	private GameObject Panel_easy_UIGrid;
	
	private CreateRandomButtonMgr CreateRandomButton;
	
	/// <summary>
	/// SetBtnInfo points this at the stage's own row in PlayerStageInfo_New, the same dictionary
	/// object rather than a copy. Keys read are Diff, Star, SongName, Power, ID, Index and BPM.
	/// </summary>
	private Dictionary<string,object> ButtonInfo = new Dictionary<string,object>();

	Dictionary<string,Texture2D>songPicDict=new Dictionary<string, Texture2D>();

	/// <summary>
	/// Path segment used in both album download URLs.
	/// </summary>
	private string Platform="Android";
	void Start(){
	}
	
	/// <summary>
	/// stage indexes PlayerStageInfo_New and is the suffix added to each renamed widget. An
	/// openSpec of 1 shows the choice-stage effect object at once; any other value leaves it as it
	/// is.
	/// </summary>
	public void SetBtnInfo(int stage,int openSpec){
		ButtonInfo = Singleton<Avatar>.instance ().PlayerStageInfo_New[stage];
		
		Sprite_UI_BaseMap = GameObject.Find("Sprite_UI_BaseMap_05");
		if(Sprite_UI_BaseMap == null){
			print("################################################# RandomButtonController : NO Sprite_UI_BaseMap");
		}
		Sprite_UI_BaseMap.name="Sprite_UI_BaseMap_" + stage.ToString();

		UISprite spt=Sprite_UI_BaseMap.GetComponent<UISprite>();

		// Diff values "0", "1" and "2" pick three base sprites; any other value keeps the
		// template's sprite.
		if (ButtonInfo ["Diff"].ToString () == "0") {
			spt.spriteName = "UI_BaseMap_05";
		} else if (ButtonInfo ["Diff"].ToString () == "1") {
			spt.spriteName = "UI_BaseMap_28";
		} else if (ButtonInfo ["Diff"].ToString () == "2") {
			spt.spriteName = "UI_BaseMap_29";
		}

		Button_StarBase = GameObject.Find("Sprite_UI_BaseMap_07");
		if(Button_StarBase == null){
			print("################################################# ButtonController : NO Button_StarBase");
		}
		Button_StarBase.name="Sprite_ui03032_" + stage.ToString();
		
		Button_Star0 = GameObject.Find("Sprite_ui03028_0");
		if(Button_Star0 == null){
			print("################################################# ButtonController : NO Button_Star0");
		}
		Button_Star0.name="Sprite_ui03028_0_" + stage.ToString();

		Button_Star1 = GameObject.Find("Sprite_ui03028_1");
		if(Button_Star1 == null){
			print("################################################# ButtonController : NO Button_Star1");
		}
		Button_Star1.name="Sprite_ui03028_1_" + stage.ToString();

		Button_Star2 = GameObject.Find("Sprite_ui03028_2");
		if(Button_Star2 == null){
			print("################################################# ButtonController : NO Button_Star2");
		}
		Button_Star2.name="Sprite_ui03028_2_" + stage.ToString();

		// Star is the number of stars shown out of three: "0" hides all three, "1" keeps Star0,
		// and "2" keeps Star0 and Star1. "3" or any other value leaves all three visible.
		if(ButtonInfo["Star"].ToString() == "0"){
			Button_Star0.SetActive(false);
			Button_Star1.SetActive(false);
			Button_Star2.SetActive(false);
		}else if(ButtonInfo["Star"].ToString() == "1"){
			Button_Star1.SetActive(false);
			Button_Star2.SetActive(false);
		}else if(ButtonInfo["Star"].ToString() == "2"){
			Button_Star2.SetActive(false);
		}
		
		ButtonClick_ChoiceStage_particleEffect=ButtonClick_ChoiceStage.GetComponent<ParticleSystem>();
		if(openSpec == 1){
			ButtonClick_ChoiceStage.SetActive(true);
		}
		
		Label_SoungName = GameObject.Find("Label_SoungName");
		if(Label_SoungName == null){
			print("################################################# Label_SoungName : NO Label_SoungName");
		}
		Label_SoungName.name="Label_SoungName_" + stage.ToString();
		UILabel Label_SoungName_text = Label_SoungName.GetComponent<UILabel>();
		Label_SoungName_text.text = ButtonInfo["SongName"].ToString();
		
		Label_NeedPower = GameObject.Find("Label_NeedPower");
		if(Label_NeedPower == null){
			print("################################################# Label_NeedPower : NO Label_NeedPower");
		}
		Label_NeedPower.name="Label_NeedPower_" + stage.ToString();
		UILabel Label_NeedPower_text = Label_NeedPower.GetComponent<UILabel>();
		Label_NeedPower_text.text = ButtonInfo["Power"].ToString();
		
		Texture_Icon_Object_Album = GameObject.Find("Texture_Icon_Object_Album");
		if(Texture_Icon_Object_Album == null){
			print("################################################# Texture_Icon_Object_Album : NO Texture_Icon_Object_Album");
		}
		Texture_Icon_Object_Album.name="Texture_Icon_Object_Album_" + stage.ToString();
		UITexture Texture_Icon_Object_Album_texture = Texture_Icon_Object_Album.GetComponent<UITexture>();
		// A local album image is set first, so the icon shows something until LoadSongPic replaces
		// it.
		Texture_Icon_Object_Album_texture.mainTexture =
			Resources.Load( "data/Album/normal_Ps" ) as Texture2D;

		Label_change = GameObject.Find("Label_change");
		if(Label_change == null){
			print("################################################# ButtonController : NO Label_change");
		}
		UILabel Label_change_text = Label_change.GetComponent<UILabel>();
		Label_change.name="label_hard_" + stage.ToString();
		if (ButtonInfo ["Diff"].ToString () == "0") {
			Label_change_text.text = "Normal";
		}else if (ButtonInfo ["Diff"].ToString () == "1") {
			Label_change_text.text = "Hard";
		}else if (ButtonInfo ["Diff"].ToString () == "2") {
			Label_change_text.text = "Expert";
		}


		// The coroutine receives the UITexture itself, so it still writes to this button's icon
		// after the object has been renamed.
		StartCoroutine(LoadSongPic(ButtonInfo["ID"].ToString(),Texture_Icon_Object_Album_texture,stage));
	}
	
	 /// <summary>
	 /// Tries DLUrl[0] through the cache first and, on error, makes an uncached download from
	 /// DLUrl[1]. On success it loads the texture cwID_Ps from the bundle. For ID 12 the path after
	 /// the host is Android/MenuPic/cw12_Ps.assetbundle.
	 /// </summary>
	 IEnumerator LoadSongPic(string ID,UITexture UI_Texture_Icon_Object_Album,int stage){
		string Outside_IPstring=WebServices.Instance.DLUrl[1];
		string CDN_IPstring=WebServices.Instance.DLUrl[0];
		
		// AlbumVersion is used twice: as a query string, which changes the URL, and as the cache
		// version, so a different version downloads afresh. Convert.ToInt32 throws if it is not
		// numeric.
		WWW MenuPic = WWW.LoadFromCacheOrDownload( CDN_IPstring + Platform + "/MenuPic/cw" + ID + "_Ps.assetbundle?" + Singleton<Avatar>.instance().PlayerStageInfo_New[stage]["AlbumVersion"],Convert.ToInt32 (Singleton<Avatar>.instance().PlayerStageInfo_New[stage]["AlbumVersion"]));
		
		yield return MenuPic;
		
		
		if(MenuPic.error == null){
			UI_Texture_Icon_Object_Album.mainTexture = null;
			UI_Texture_Icon_Object_Album.mainTexture = MenuPic.assetBundle.Load( "cw" + ID + "_Ps" ) as Texture2D;
			// Unload(false) frees the bundle but keeps objects already loaded from it, so the icon
			// texture stays.
			MenuPic.assetBundle.Unload(false);
		}else{
			//接著嘗試連線外部位置
			MenuPic.Dispose();
			// The failed request is disposed before being replaced. This second request carries no
			// version, so it does not go through the cache.
			MenuPic = new WWW (Outside_IPstring + Platform + "/MenuPic/cw" + ID + "_Ps.assetbundle");
			yield return MenuPic;
			if(MenuPic.error == null){
				UI_Texture_Icon_Object_Album.mainTexture = null;
				UI_Texture_Icon_Object_Album.mainTexture = MenuPic.assetBundle.Load( "cw" + ID + "_Ps" ) as Texture2D;
				MenuPic.assetBundle.Unload(false);
			}else{
				Debug.Log ( "Load AssetBundle Faild!!!!" );
			}
		}
		// Reached after the last request on every path, success or failure.
		MenuPic.Dispose();
	}
	
	
	/// <summary>
	/// iChooseASongButton works as a shared lock. The first stage button clicked sets it, and later
	/// clicks here or in WantNewSongs are ignored until Press_Exit_Button or Play_This_Song_Again
	/// clears it. The scroll hint is cleared on every click, even when the lock is held.
	/// </summary>
	public void OnClick(){
		
		Singleton<Avatar>.instance().HintScrollDownArrowFlag=0;
		if(!Singleton<Avatar>.instance().iChooseASongButton){
			Singleton<Avatar>.instance().iChooseASongButton = true;
			AudioController.AudioMgr.PlaySound("02_buttom", false);
			ButtonClick_ChoiceStage.SetActive(true);
			ButtonClick_ChoiceStage_particleEffect.Clear();
			ButtonClick_ChoiceStage_particleEffect.Play(true);
			
			Invoke("Close_Button_Shining",0.5f);
			
		}
	}
	
	/// <summary>
	/// Left-pads num with zeros to five digits: 7 gives "00007" and 123 gives "00123". Values of
	/// 10000 and above come back unpadded.
	/// </summary>
	string UnionCountName(int num){
		string nameFormat = null;
		if( num < 10 ) nameFormat = "0000" + num.ToString();
		else if( num < 100 )nameFormat = "000" + num.ToString();
		else if( num < 1000)nameFormat = "00"+ num.ToString();
		else if( num < 10000)nameFormat = "0"+ num.ToString();
		else nameFormat = num.ToString();
		return nameFormat;
	}
	
	/// <summary>
	/// Hides the burst, closes the song list and shows the play panel. It then moves the panels:
	/// Child_UIUP slides to x = 1000, ImageButtonAtBottom drops to y = -200, and the start panel,
	/// rank title and rank view slide in from x = -800 over 0.2 seconds.
	/// </summary>
	public void Close_Button_Shining(){
		
		ButtonClick_ChoiceStage.SetActive(false);
		
		Panel_easy_UIGrid = GameObject.Find("Panel_easy_UIGrid");
		if(Panel_easy_UIGrid == null){
			print("################################################# ButtonController : NO Panel_easy_UIGrid"); 
		}else{
			CreateRandomButton = Panel_easy_UIGrid.GetComponent<CreateRandomButtonMgr>();
			CreateRandomButton.CloseButton(0);
		}
		// This relies on CreateRandomButton having been set just above, so Panel_easy_UIGrid must
		// exist.
		CreateRandomButton.Panel_play.SetActive(true);
		
		//Child_UIUP
		GameObject Back = GameObject.Find("Child_UIUP");
		TweenPosition Tween_Child_UIUP = Back.GetComponent<TweenPosition>();
		Tween_Child_UIUP.from = new Vector3(0f,0f,0f);
		Tween_Child_UIUP.to = new Vector3(1000f,0f,0f);
		Tween_Child_UIUP.delay =0.1f;
		Tween_Child_UIUP.Play(true);
		
		//ImageButtonAtBottom
		GameObject ImageButtonAtBottom = GameObject.Find("ImageButtonAtBottom");
		if(ImageButtonAtBottom == null){
			print("################################################# ImageButtonAtBottom : NO ImageButtonAtBottom"); 
		}
		// The object's one TweenPosition is found or added and started again, without a Play call.
		TweenPosition Tween_ImageButtonAtBottom = UITweener.Begin<TweenPosition>(ImageButtonAtBottom, 0.2f);
		Tween_ImageButtonAtBottom.from = new Vector3(0f,0f,-500f);
		Tween_ImageButtonAtBottom.to = new Vector3(0f,-200f,-500f);
		Tween_ImageButtonAtBottom.duration = 0.2f;
		
		//ImageButton_StartPanel_AtBottom
		GameObject ImageButton_StartPanel_AtBottom = GameObject.Find("ImageButton_StartPanel_AtBottom");
		if(ImageButton_StartPanel_AtBottom == null){
			print("################################################# ButtonController : NO Panel_easy_UIGrid"); 
		}
		TweenPosition Tween_StartPanel = ImageButton_StartPanel_AtBottom.GetComponent<TweenPosition>();
		// Reset puts the tween back at its beginning before the new from and to are set and it
		// plays again.
		Tween_StartPanel.Reset();
		Tween_StartPanel.from = new Vector3(-800f,0f,-500f);
		Tween_StartPanel.to = new Vector3(0f,0f,-500f);
		Tween_StartPanel.duration = 0.2f;
		Tween_StartPanel.Play(true);
		
		//Panel_Friend_Rank_Title
		GameObject Panel_Friend_Rank_Title = GameObject.Find("Panel_Friend_Rank_Title");
		if(Panel_Friend_Rank_Title == null){
			print("################################################# ButtonController : NO Panel_easy_UIGrid"); 
		}
		TweenPosition Tween_Friend_Rank_Title = Panel_Friend_Rank_Title.GetComponent<TweenPosition>();
		Tween_Friend_Rank_Title.Reset();
		Tween_Friend_Rank_Title.from = new Vector3(-800f,0f,0f);
		Tween_Friend_Rank_Title.to = new Vector3(0f,0f,0f);
		Tween_Friend_Rank_Title.duration = 0.2f;
		Tween_Friend_Rank_Title.Play(true);
		
		//Panel_Rank_view
		GameObject Panel_Friend_Rank = GameObject.Find("Panel_Rank_view");
		if(Panel_Friend_Rank == null){
			print("################################################# ButtonController : NO Panel_Friend_Rank"); 
		}
		TweenPosition Tween_Friend_Rank = Panel_Friend_Rank.GetComponent<TweenPosition>();
		Tween_Friend_Rank.Reset();
		Tween_Friend_Rank.from = new Vector3(-800f,-350f,0f);
		Tween_Friend_Rank.to = new Vector3(0f,-350f,0f);
		Tween_Friend_Rank.duration = 0.2f;
		Tween_Friend_Rank.Play(true);
		
		
		// The friend rank list is rebuilt only when this button's Index differs from NowStage.
		// Clicking the stage already shown keeps the list and skips the request.
		if(Singleton<Avatar>.instance().NowStage.ToString() != ButtonInfo["Index"].ToString()){
			
			//Clear

			int count =  Singleton<Avatar>.instance().ThisStageFriendsRankList.Count;
			for(int i=0;i<count;++i){
				// Rows are found by name: rank 3 and ID 42 give
				// Button_FriendsRank_SendPower_00003_42. Each row must be active, since Find skips
				// inactive objects.
				GameObject Panel_FriendRankList_button = GameObject.Find( "Button_FriendsRank_SendPower_" + UnionCountName(Convert.ToInt32(Singleton<Avatar>.instance().ThisStageFriendsRankList[i]["Rank"])) + "_" + Singleton<Avatar>.instance().ThisStageFriendsRankList[i]["ID"]);
				Panel_FriendRankList_button.SetActive(false);
				// Destroy takes effect only at the end of the frame, so the row is hidden first.
				GameObject.Destroy (Panel_FriendRankList_button);
				Resources.UnloadUnusedAssets (); 
			}
			// Emptied only after the loop, because the loop reads each entry's Rank and ID.
			Singleton<Avatar>.instance().ThisStageFriendsRankList.Clear();
			
			// Updating NowStage means a second click on this stage skips this whole block.
			Singleton<Avatar>.instance().NowStage = int.Parse(ButtonInfo ["Index"].ToString ());
			
			GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");		
			AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
			// Starts the request for the new stage's list and posts a message with errorFlag 10000
			// on ErrorFlagSingleton while it runs.
			avatarInfoMgr.CBGetStageFriendBillBoardList();
			
			Singleton <ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
			Singleton <ErrorFlagSingleton>.instance().errorFlag = 10000;
		}
		
		// ID, BPM and Diff must be numeric strings; a bad value throws before the later fields are
		// set.
		Singleton<Avatar>.instance().NowSongSerialNum = int.Parse(ButtonInfo["ID"].ToString());
		Singleton<Avatar>.instance().NowSongBPM = float.Parse(ButtonInfo ["BPM"].ToString ());
		Singleton<Avatar>.instance().NowSongAbility = int.Parse(ButtonInfo["Diff"].ToString());
		// A new dictionary with ButtonInfo's entries, so adding or removing keys in one does not
		// change the other.
		Singleton<Avatar>.instance().NowPlayingStage_InfoDict = new Dictionary<string, object>(ButtonInfo);		

		// Kept as text; Play_This_Song_Again later parses and doubles it.
		Singleton<Avatar>.instance().needPower=ButtonInfo["Power"].ToString();//需要體力
		
			
			GameObject Label_needPower = GameObject.Find("Label_Select11");
			UILabel Label = Label_needPower.GetComponent<UILabel>();
			Label.text = Singleton<Avatar>.instance().needPower;
		

	}
	
	/// <summary>
	/// Drops the icon texture and other references, then runs GC.Collect before
	/// Resources.UnloadUnusedAssets. Collecting first lets textures that are no longer referenced
	/// count as unused.
	/// </summary>
	void OnDestroy(){
		Texture_Icon_Object_Album.GetComponent<UITexture>().mainTexture=null;//delete texture
		Texture_Icon_Object_Album=null;
		ButtonClick_ChoiceStage_particleEffect=null;
		songPicDict.Clear();
		GC.Collect();
		Resources.UnloadUnusedAssets();
		
	}
	
	
		
	
		
}
