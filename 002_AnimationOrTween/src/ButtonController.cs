/*
 * Drives one stage button in a stage grid. ChangeLabelNum must run first: it stores the section,
 * stage, played, unlocked and star values and renames the button's generically named children with
 * a _section_stage suffix. GetButtonData then stores the song rows and shows the first one. Start,
 * which must come after both, sets the visibility of the lock, new badge and stars.
 * Change_Song_Button cycles through the songs, OnClick copies the shown song into the shared
 * Avatar singleton, and Close_Button_Shining, run 0.5 s later, moves an unlocked stage to the play
 * panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class ButtonController : MonoBehaviour {
		
	// 按鈕資訊：場次、關卡、是否玩過、是否解鎖、星數
	int[] ButtonInfo = new int[5];
	/// <summary>
	/// Stays true until Change_Song_Button first runs. While it is true, OnClick uses row 0 of
	/// SongInfoArray.
	/// </summary>
	bool IsDefault = true;
	/// <summary>
	/// Each inner list is one song row. Index 0 is the serial number, used in the album path, 1 is
	/// the author, 2 is the name, 3 is the BPM and 4 is the ability. Indexes 0, 3 and 4 are parsed
	/// with int.Parse.
	/// </summary>
	List<List<string>> SongInfoArray = new List<List<string>>();
	List<string> StageInfoArray = new List<string>();

	GameObject Button_icon;
	GameObject Button_Child_icon01;
	GameObject Button_Child_icon02;
	GameObject Button_Child_icon03;
	GameObject Button_Child_icon04;
	GameObject Button_New;
	GameObject Button_Lock;
    GameObject Change_Songs_Button;
	GameObject Texture_Icon_Object_Album;
	GameObject ThisStageFriends;
	GameObject StageFriendIcon;
	
	GameObject Button_Shining;
	GameObject Button_Download;
	
	GameObject Label_StageName;
	GameObject Label_StageNum;
	/// <summary>
	/// Index of the shown row in SongInfoArray. It wraps around to 0 after the last row.
	/// </summary>
	int NowThisButton_SongSerialNum;
	
	ParticleSystem ButtonClick_ChoiceStage_particleEffect;
	GameObject ButtonClick_ChoiceStage;
	
	GameObject Button_StarBase;
	GameObject Button_Star0;
	GameObject Button_Star1;
	GameObject Button_Star2;
	
	GameObject Label_SoungName;
	GameObject label_num;
	
	// Use this for initialization
	void Start () {
		// This finds the badge under the suffixed name that ChangeLabelNum gave it, so it depends
		// on ChangeLabelNum having run before Start.
		Button_New = GameObject.Find("Child_ui03038_"+ButtonInfo[0].ToString()+"_"+ButtonInfo[1].ToString());
        if (Button_New == null) {
			print("################################################# ButtonController : NO Button_New"); 
		}
		Button_New.SetActive(false);
		
		ButtonClick_ChoiceStage_particleEffect = ButtonClick_ChoiceStage.GetComponent<ParticleSystem>();
		ButtonClick_ChoiceStage.SetActive(false);
		// An unlocked, played stage shows the star base and hides the new badge. An unlocked,
		// unplayed stage does the opposite. A locked stage shows only the lock. Any value other
		// than 0 or 1 leaves these objects as they were.
		if (ButtonInfo[3] == 1) { // 是否解鎖
			Button_Lock.SetActive(false);
			
			if (ButtonInfo[2] == 1) {  // 是否玩過
				Button_New.SetActive(false);
				Button_StarBase.SetActive(true);
			} else if (ButtonInfo[2] == 0) {
				Button_New.SetActive(true);
				Button_StarBase.SetActive(false);
			}
			
		} else if (ButtonInfo[3] == 0) {
			Button_Lock.SetActive(true);
			Button_New.SetActive(false);
			Button_StarBase.SetActive(false);
		}
		// 幾顆星
		if (ButtonInfo[4] == 0) {
			Button_Star0.SetActive(false);
			Button_Star1.SetActive(false);
			Button_Star2.SetActive(false);
		} else if (ButtonInfo[4] == 1) {
			Button_Star1.SetActive(false);
			Button_Star2.SetActive(false);
		} else if (ButtonInfo[4] == 2) {
			Button_Star2.SetActive(false);
		}
		
	}
	
	
	/// <summary>
	/// 記錄按鈕資訊並重新命名子物件
	/// </summary>
	public void ChangeLabelNum( int section, int stage, int isplayed, int iswin, int get_star ) {
		ButtonInfo[0] = section;
		ButtonInfo[1] = stage;
		ButtonInfo[2] = isplayed;
		ButtonInfo[3] = iswin;
		ButtonInfo[4] = get_star;
		
		// Every lookup here uses the child's generic name and then renames it with _section_stage.
		// That takes the child out of the pool, so the next button's ChangeLabelNum call finds its
		// own child under the same generic name. GameObject.Find only sees active objects.
		Label_StageName = GameObject.Find("Label_StageName");
        if (Label_StageName == null) {
			print("################################################# ButtonController : NO Label_StageName"); 
		}	
		Label_StageName.name = "Label_StageName_"+section.ToString()+"_"+stage.ToString();
		
		Label_StageNum = GameObject.Find("Label_StageNum");
        if (Label_StageNum == null) {
			print("################################################# ButtonController : NO Label_StageNum"); 
		}	
		Label_StageNum.name = "Label_StageNum_"+section.ToString()+"_"+stage.ToString();
		// The new badge is renamed here, and Start later finds it again by this suffixed name.
		GameObject.Find("Child_ui03038").name = "Child_ui03038_"+section.ToString()+"_"+stage.ToString();
		
		UILabel Label_StageMum_UsedToController = Label_StageNum.GetComponent<UILabel>();
		// Shows a two-digit stage number from the zero-based index, e.g. stage 4 shows "05"
		// and stage 9 shows "10".
		if ((stage+1) < 10) {
			Label_StageMum_UsedToController.text = "0"+(stage+1).ToString();
		} else {
			Label_StageMum_UsedToController.text = ""+(stage+1).ToString();
		}

        Change_Songs_Button = GameObject.Find("Child_Sprite_UI_BaseMap_05");
        if (Change_Songs_Button == null) {
            print("################################################# Change_Songs_Button : NO Change_Songs_Button");
        }
        Change_Songs_Button.name = "Change_Songs_Button_" + section.ToString() + "_" + stage.ToString();
        // The section and stage pair is passed to the song-change, friend-icon and friend-close
        // components so that each of them holds this button's numbers.
        Change_Songs csbtn = Change_Songs_Button.GetComponent<Change_Songs>();
        csbtn.GetSectionAndStageNum(section, stage);

		StageFriendIcon = GameObject.Find("StageFriendIcon");
		if (StageFriendIcon == null) {
			print("################################################# Change_Songs_Button : NO Change_Songs_Button"); 
		}
		StageFriendIcon.name = "StageFriendIcon_"+section.ToString()+"_"+stage.ToString();
		ClickLookUpMyFriends StageFriendIconController = StageFriendIcon.GetComponent<ClickLookUpMyFriends>();
		StageFriendIconController.GetSectionAndStageNum(section, stage);

		ThisStageFriends = GameObject.Find("ThisStageFriends");
		if (ThisStageFriends == null) {
			print("################################################# Change_Songs_Button : NO Change_Songs_Button"); 
		}
		ThisStageFriends.name = "ThisStageFriends_"+section.ToString()+"_"+stage.ToString();
		CloseLookUpMyFriends CloseLookUpMyFriendsController = ThisStageFriends.GetComponent<CloseLookUpMyFriends>();
		CloseLookUpMyFriendsController.GetSectionAndStageNum(section, stage);
		
		
		Texture_Icon_Object_Album = GameObject.Find("Texture_Icon_Object_Album");
        if (Texture_Icon_Object_Album == null) {
			print("################################################# Texture_Icon_Object_Album : NO Texture_Icon_Object_Album"); 
		}		
		Texture_Icon_Object_Album.name = "Texture_Icon_Object_Album_"+section.ToString()+"_"+stage.ToString();
		
		
		// The lock sprite is found as Sprite_UI_Object_02 but renamed under the different base
		// name Sprite_ui03009_a.
		Button_Lock = GameObject.Find("Sprite_UI_Object_02");
        if (Button_Lock == null) {
			print("################################################# ButtonController : NO Button_Lock"); 
		}	
		Button_Lock.name = "Sprite_ui03009_a_"+section.ToString()+"_"+stage.ToString();
		
		
		Button_Star0 = GameObject.Find("Sprite_ui03028_0");
        if (Button_Star0 == null) {
			print("################################################# ButtonController : NO Button_Star0"); 
		}
		Button_Star0.name = "Sprite_ui03028_0_"+section.ToString()+"_"+stage.ToString();
		
		
		Button_Star1 = GameObject.Find("Sprite_ui03028_1");
        if (Button_Star1 == null) {
			print("################################################# ButtonController : NO Button_Star1"); 
		}
		Button_Star1.name = "Sprite_ui03028_1_"+section.ToString()+"_"+stage.ToString();
		
		
		Button_Star2 = GameObject.Find("Sprite_ui03028_2");
        if (Button_Star2 == null) {
			print("################################################# ButtonController : NO Button_Star2"); 
		}
		Button_Star2.name = "Sprite_ui03028_2_"+section.ToString()+"_"+stage.ToString();		
		
		
		Button_StarBase = GameObject.Find("Sprite_UI_BaseMap_07");
        if (Button_StarBase == null) {
			print("################################################# ButtonController : NO Button_StarBase"); 
		}
		Button_StarBase.name = "Sprite_ui03032_"+section.ToString()+"_"+stage.ToString();	
				
		
		ButtonClick_ChoiceStage = GameObject.Find("ButtonClick_ChoiceStage");				 
        if (ButtonClick_ChoiceStage == null) {
			print("################################################# ButtonClick_ChoiceStage : NO ButtonClick_ChoiceStage"); 
		}
		ButtonClick_ChoiceStage.name = "ButtonClick_ChoiceStage_"+section.ToString()+"_"+stage.ToString();	
		
		
	}
	
	
	// 讀取這個StageInfo的所有歌曲資訊
	public void GetButtonData(List<List<string>> infoArray, List<string> StageinfoArray) {
		// The lists are assigned, not copied, so this button shares them with the caller.
		SongInfoArray = infoArray;
		StageInfoArray = StageinfoArray;
		
		
		Label_SoungName = GameObject.Find("Label_SoungName");
		
        if (Label_SoungName == null) {
			print("################################################# Label_SoungName : NO Label_SoungName"); 
		}
		Label_SoungName.name = "Label_SoungName_"+ButtonInfo[0].ToString()+"_"+ButtonInfo[1].ToString();
			
		UILabel SongName = Label_SoungName.GetComponent<UILabel>();
		// Row 0 must exist: the button first shows the name at index 2 of that row.
		SongName.text = SongInfoArray[0][2];
		
        NowThisButton_SongSerialNum = 0;		

		
		// 將圖片名稱更新到專輯封面的Texture上
		UITexture Texture_UITexture = Texture_Icon_Object_Album.GetComponent<UITexture>();
		// The album art is loaded from Resources at data/Album/cw followed by the serial and _Ps.
		// For example, serial "12" gives data/Album/cw12_Ps. If nothing is found,
		// data/Album/normal is used instead.
		if (Resources.Load("data/Album/cw" + SongInfoArray[0][0].ToString() + "_Ps") != null) {
			Texture_UITexture.mainTexture = (Resources.Load("data/Album/cw" + SongInfoArray[0][0].ToString() + "_Ps") as Texture2D);
		} else {
			Texture_UITexture.mainTexture = (Resources.Load("data/Album/normal") as Texture2D);
		}
		//count/len
		label_num = GameObject.Find("Label_Num");
		
        if (label_num == null) {
			print("################################################# ButtonController : NO label_num"); 
		}
		UILabel label_num_UILabel = label_num.GetComponent<UILabel>();
		label_num.name = "label_num_" + ButtonInfo[0].ToString() + "_" + ButtonInfo[1].ToString();
		// The counter shows the position out of the total, for example "1/3" for three songs.
		label_num_UILabel.text = "1/" + SongInfoArray.Count;
	}	
	
	public void Change_Song_Button() {
		IsDefault = false;
		// Steps forward and wraps around. With 3 songs, index 2 becomes 3, and 3 % 3 = 0 returns
		// to the first song.
		NowThisButton_SongSerialNum++;
		NowThisButton_SongSerialNum = NowThisButton_SongSerialNum % SongInfoArray.Count;
		
		UILabel SongName = Label_SoungName.GetComponent<UILabel>();
		SongName.text = SongInfoArray[NowThisButton_SongSerialNum][2];

		// 將圖片名稱更新到專輯封面的Texture上
		UITexture Texture_UITexture = Texture_Icon_Object_Album.GetComponent<UITexture>();
		if (Resources.Load("data/Album/cw" + SongInfoArray[NowThisButton_SongSerialNum][0].ToString() + "_Ps") != null) {
			Texture_UITexture.mainTexture = (Resources.Load("data/Album/cw" + SongInfoArray[NowThisButton_SongSerialNum][0].ToString() + "_Ps") as Texture2D);	
		} else {
			Texture_UITexture.mainTexture = (Resources.Load("data/Album/normal") as Texture2D);
		}
		
		
		//count/len
		UILabel label_num_UILabel = label_num.GetComponent<UILabel>();
		label_num.name = "label_num_" + ButtonInfo[0].ToString() + "_" + ButtonInfo[1].ToString();
		// The stored index is zero-based, so 1 is added for display. Index 2 of 3 shows "3/3".
		label_num_UILabel.text = (NowThisButton_SongSerialNum+1) + "/" + SongInfoArray.Count;
		
		
		
		// The global current song follows the shown song at once; a click sets it again from this
		// button's shown song.
		Avatar.instance().NowSongSerialNum = int.Parse(SongInfoArray[NowThisButton_SongSerialNum][0]);
		Avatar.instance().NowSongAbility = int.Parse(SongInfoArray[NowThisButton_SongSerialNum][4]);
		Avatar.instance().NowSongBPM = int.Parse(SongInfoArray[NowThisButton_SongSerialNum][3]);
		Avatar.instance().NowPlayingStage_InfoList = SongInfoArray[NowThisButton_SongSerialNum];
	}
	
	public void Close_Button_Shining() {
		// This runs 0.5 s after OnClick, so the particle plays for about that long before it is
		// hidden.
		ButtonClick_ChoiceStage.SetActive(false);
		
		// 找到主面板
		GameObject MainPanel = GameObject.Find("Panel_easy_UIGrid");
        if (MainPanel == null) {
			print("################################################# ButtonController : NO Panel_easy_UIGrid"); 
		}
		ButtonMainController buttonMainController = MainPanel.GetComponent<ButtonMainController>();
		
		// Only an unlocked stage moves to the play panel. For a locked stage, only the particle is
		// hidden.
		if (ButtonInfo[3] == 1) {
			
			GameObject Child_UIUP = GameObject.Find("Child_UIUP");
			TweenPosition Tween_Child_UIUP = Child_UIUP.GetComponent<TweenPosition>();
			// Slides Child_UIUP out from 0 to x = 1000 after 0.1 s. BottomButtonController's
			// Return press slides it back.
			Tween_Child_UIUP.from = new Vector3(0, 0, 0);
			Tween_Child_UIUP.to = new Vector3(1000, 0, 0);
			Tween_Child_UIUP.delay = 0.1f;
			Tween_Child_UIUP.Play(true);			
			
			buttonMainController.CloseButton();
			
			buttonMainController.Panel_play.SetActive(true);
			buttonMainController.Panel_Start.SetActive(true);

			
			
			
			TweenPosition AddButtomAndRank;
			
			// 圖示下降
			GameObject Sprite_ImageButton_AtBottom = GameObject.Find("ImageButtonAtBottom");
				if (Sprite_ImageButton_AtBottom == null)
				{
					print("################################################# ImageButtonAtBottom : NO ImageButtonAtBottom"); 
				}
				
				// The object's one TweenPosition is found or added and started again on each selection.
				AddButtomAndRank = UITweener.Begin<TweenPosition>(Sprite_ImageButton_AtBottom, 0.2f);
				// The bottom image button drops 200 units over 0.2 s, keeping z at -500.
				AddButtomAndRank.from = new Vector3(0, 0, -500);
				AddButtomAndRank.to = new Vector3(0, -200, -500);
				AddButtomAndRank.duration = 0.2f;
			// 開始按鈕升高
		GameObject StartPanel = GameObject.Find("ImageButton_StartPanel_AtBottom");
			if (StartPanel == null) {
				print("################################################# ButtonController : NO Panel_easy_UIGrid"); 
			}
			
			TweenPosition Tween_StartPanel = StartPanel.GetComponent<TweenPosition>();
			// Reset comes before the new from and to are set, so the start panel drops again from
			// y = 1000 to 0 over 0.4 s every time a stage is chosen.
			Tween_StartPanel.Reset();
			Tween_StartPanel.from = new Vector3(0, 1000, -500);
			Tween_StartPanel.to = new Vector3(0, 0, -500);		
			Tween_StartPanel.duration = 0.4f;
			Tween_StartPanel.Play(true);
		
		// ------ Rank面板升高 ------
		GameObject Panel_Friend_Rank = GameObject.Find("Panel_Friend_Rank_Title");
			if (Panel_Friend_Rank == null)
			{
				print("################################################# ButtonController : NO Panel_easy_UIGrid"); 
			}
			TweenPosition Tween_TitlePanel = Panel_Friend_Rank.GetComponent<TweenPosition>();
			Tween_TitlePanel.Reset();
			// The rank title slides from y = 1000 to 0 and the rank view from 1000 to -350, both
			// over 0.45 s, so they arrive together. The start panel arrives 0.05 s earlier.
			Tween_TitlePanel.from = new Vector3(0, 1000, 0);
			Tween_TitlePanel.to = new Vector3(0, 0, 0);		
			Tween_TitlePanel.duration = 0.45f;
			Tween_TitlePanel.Play(true);
			
			// The same two variables are reused for the rank view panel.
			Panel_Friend_Rank = GameObject.Find("Panel_Rank_view");
			if (Panel_Friend_Rank == null)
			{
				print("################################################# ButtonController : NO Panel_Friend_Rank"); 
			}
			
			Tween_TitlePanel = Panel_Friend_Rank.GetComponent<TweenPosition>();
			Tween_TitlePanel.Reset();
			Tween_TitlePanel.from = new Vector3(0, 1000, -100);
			Tween_TitlePanel.to = new Vector3(0, -350, -100);		
			Tween_TitlePanel.duration = 0.45f;
			Tween_TitlePanel.Play(true);

            // Turning off these two buttons' BoxColliders stops NGUI from delivering presses to
            // them while the play panel is shown.
            BoxCollider btn1_collider = GameObject.Find("ImageButton_UI_Button_12").GetComponent<BoxCollider>();
            btn1_collider.enabled = false;
            btn1_collider = GameObject.Find("ImageButton_UI_Button_13").GetComponent<BoxCollider>();
            btn1_collider.enabled = false;

            // ---------------- 顯示當前之 Stage 及歌曲資訊 ----------------
            GameObject label_songname = GameObject.Find("Label_SongName");
            if (label_songname == null)
            {
                print("################################################# ButtonController : NO Label_SongName");
            } else {
                UILabel label_songname_ = label_songname.GetComponent<UILabel>();
                // NowPlayingStage_InfoList was set by OnClick just before this runs. Index 2 is
                // the song name, 1 is the author and 3 is the BPM.
                label_songname_.text =  Avatar.instance().NowPlayingStage_InfoList[2];
            }
            GameObject label_author = GameObject.Find("Label_Author");
            if (label_author == null)
            {
                print("################################################# ButtonController : NO Label_Author");
            } else {
                UILabel label_author_ = label_author.GetComponent<UILabel>();
                label_author_.text = Avatar.instance().NowPlayingStage_InfoList[1];
            }
            GameObject label_bpm = GameObject.Find("Label_BPM");
            if (label_bpm == null)
            {
                print("################################################# ButtonController : NO Label_BPM");
            } else {
                UILabel label_bpm_ = label_bpm.GetComponent<UILabel>();
                label_bpm_.text = "BPM : " + Avatar.instance().NowPlayingStage_InfoList[3];
            }
            GameObject label_stageno = GameObject.Find("Label_Select12");
            if (label_stageno == null)
            {
                print("################################################# ButtonController : NO Label_Select");
            } else {
                UILabel label_stageno_ = label_stageno.GetComponent<UILabel>();
            }

            GameObject texture_album = GameObject.Find("Texture_Album");
            if (texture_album == null) {
                print("################################################# Texture_Icon_Object_Album : NO Texture_Icon_Object_Album");
            }
            UITexture texture_album_ = texture_album.GetComponent<UITexture>();
            // The large album art uses the _P suffix, while the grid button uses _Ps. Both fall
            // back to data/Album/normal.
            if (Resources.Load("data/Album/cw" + Avatar.instance().NowSongSerialNum.ToString() + "_P") != null) {
                texture_album_.mainTexture = (Resources.Load("data/Album/cw" + Avatar.instance().NowSongSerialNum.ToString() + "_P") as Texture2D);
            } else {
                texture_album_.mainTexture = (Resources.Load("data/Album/normal") as Texture2D);
            }
            
            GameObject stageno_label = GameObject.Find("Label_StageNo");
            if (stageno_label == null) {
                print ("################################################# ButtonController : NO Label_StageNo"); 
            } else {
                UILabel Label_StageMum_UsedToController = stageno_label.GetComponent<UILabel>();
                // NowStage is the zero-based stage that OnClick copied from ButtonInfo[1]. Testing
                // NowStage < 9 is the same as testing stage + 1 < 10 in ChangeLabelNum, so stage 8
                // shows "09" and stage 9 shows "10".
                if ((Avatar.instance().NowStage) < 9) {
                    Label_StageMum_UsedToController.text = "0"+(Avatar.instance().NowStage + 1).ToString();
                } else {
                    Label_StageMum_UsedToController.text = ""+(Avatar.instance().NowStage + 1).ToString();
                }
            }

            GameObject AvatarInfo_DDO = GameObject.Find("AvatarInfo_DDO");
            AvatarInfoMgr AvatarInfoMgrController = AvatarInfo_DDO.GetComponent<AvatarInfoMgr> ();
            // Once the panels are shown, the friend billboard list for the chosen stage is
            // requested.
            AvatarInfoMgrController.CBGetStageFriendBillBoardList();
        }
    }
	
	
	public void OnClick() {
		AudioController.AudioMgr.PlaySound("02_buttom", false, 0, 0);
		
		// Both branches read the same row until Change_Song_Button runs, because GetButtonData
		// sets the index to 0.
		if (IsDefault) {
			Avatar.instance().NowSongSerialNum = int.Parse(SongInfoArray[0][0]);
			Avatar.instance().NowSongAbility = int.Parse(SongInfoArray[0][4]);
			Avatar.instance().NowSongBPM = int.Parse(SongInfoArray[0][3]);
			Avatar.instance().NowPlayingStage_InfoList = SongInfoArray[0];
			
		} else {
			Avatar.instance().NowSongSerialNum = int.Parse(SongInfoArray[NowThisButton_SongSerialNum][0]);
			Avatar.instance().NowSongAbility = int.Parse(SongInfoArray[NowThisButton_SongSerialNum][4]);
			Avatar.instance().NowSongBPM = int.Parse(SongInfoArray[NowThisButton_SongSerialNum][3]);
			Avatar.instance().NowPlayingStage_InfoList = SongInfoArray[NowThisButton_SongSerialNum];
        }
		
		// The stage index and this button's stage info list become the shared current stage that
		// the play panel reads.
		Avatar.instance().NowStage = ButtonInfo[1];
		StageInfo.instance().Global_StageInfoArray = StageInfoArray;
		
		// The click particle plays only for an unlocked stage, but Close_Button_Shining is
		// scheduled for every click.
		if ( ButtonInfo[3] == 1 ) {
			ButtonClick_ChoiceStage.SetActive(true);
			ButtonClick_ChoiceStage_particleEffect.Clear();
			ButtonClick_ChoiceStage_particleEffect.Play(true);
		}
		// Invoke schedules a separate call for each click, so two clicks within 0.5 s run
		// Close_Button_Shining twice.
		Invoke("Close_Button_Shining", 0.5f);
	}
	
	void OnDestroy() {
		// Clearing the texture reference before Resources.UnloadUnusedAssets lets Unity free album
		// textures that nothing else still references.
		UITexture Texture_UITexture = Texture_Icon_Object_Album.GetComponent<UITexture>();
		Texture_UITexture.mainTexture = null;
		Texture_Icon_Object_Album = null;
		ButtonClick_ChoiceStage_particleEffect = null;
		
		Resources.UnloadUnusedAssets();
	}
}
