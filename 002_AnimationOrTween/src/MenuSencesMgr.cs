/*
 * Switches the song menu between its two main panels and three function pages: friends, settings
 * and shop. Awake collects the main panels. Start caches the function pages and then hides them,
 * because GameObject.Find cannot locate them once they are inactive. Each Open method gives the
 * back button its active look, hides every other panel and slides the chosen page in with its
 * TweenPosition; ReturnMenuPage reverses this. Update watches the main panel every frame and shows
 * or hides the Muse menu bar once per change.
 */
using UnityEngine;
using System.Collections.Generic;
using muse;
//======================================================
// 檔名:MenuSencesMgr.cs
// 作用:控制選幾首歌時選單的動畫.
//====================================================

public class MenuSencesMgr : MonoBehaviour
{

	#region - 私有參數 -

	/// <summary>
	/// Each value doubles as an index into FunctionPageList: 0 friends, 1 settings, 2 shop.
	/// </summary>
	private enum Page_type
	{
		Friend_Page,
		Setting_Page,
		Shop_Page
	}

	private GameObject Panel_Friend;

	// 用來紀錄選幾首歌時,會回彈的選單的元件.
	private List<GameObject> RevertMenuObjList = new List<GameObject>();

	// 用來存功能性頁面的GameObject.
	private GameObject[] FunctionPageList = new GameObject[3];
	/// <summary>
	/// True while the Muse bar is not shown; Update flips it so showMenubar and hideMenubar each
	/// run once per change instead of every frame.
	/// </summary>
	private bool ShowMuseFlag = true;
	/// <summary>
	/// Cached back-button collider: enabled by the Open methods and disabled in Start and when
	/// ReturnMenuPage restores the main look, so the button takes no clicks on the main page.
	/// </summary>
	private BoxCollider BoxCollider_ImageButton_UI_Button_01;
	#endregion

#region - 生命週期方法 -

	void Awake()
	{
		// 初始化.
		RevertMenuObjList.Add(GameObject.Find("Panel_Stage"));
		// Index 1 must stay Panel_Main, because Update reads RevertMenuObjList[1]. Awake runs
		// before Start and Update, so both entries exist when they are read.
		RevertMenuObjList.Add(GameObject.Find("Panel_Main"));
	}
	/// <summary>
	/// Gives the back button its main-page look: UI_Button_14 from atlas_ui01001 for the normal,
	/// hover and pressed states, with its collider off.
	/// </summary>
	void Start()
	{
			// 遊戲剛啟動時一定是"Panel_Main"頁面.
			GameObject objNoramlBackButton = GameObject.Find ("UI_Button_01");
			UISprite uiSriptCNoramlBackButton = objNoramlBackButton.GetComponent<UISprite>();
			uiSriptCNoramlBackButton.atlas = Resources.Load("Atlas/atlas_ui01001", typeof(UIAtlas)) as UIAtlas;
			uiSriptCNoramlBackButton.spriteName = "UI_Button_14";

			GameObject objImageButton_UI_Button_01 = GameObject.Find ("ImageButton_UI_Button_01");
			
			UIImageButton ImageButton_UI_Button_01 = objImageButton_UI_Button_01.GetComponent<UIImageButton>();
			
			ImageButton_UI_Button_01.normalSprite = "UI_Button_14";
			ImageButton_UI_Button_01.hoverSprite = "UI_Button_14";
			ImageButton_UI_Button_01.pressedSprite = "UI_Button_14";
			
			BoxCollider_ImageButton_UI_Button_01 = objImageButton_UI_Button_01.GetComponent<BoxCollider>();
			
			BoxCollider_ImageButton_UI_Button_01.enabled = false;

			// 初始化,用來存功能性頁面的GameObject.
			FunctionPageList[(int)Page_type.Friend_Page] = GameObject.Find("Panel_Friend");       
			// The pages are found and cached here while still active, before the loop below hides
			// them. Later methods reach them only through this array, since GameObject.Find skips
			// inactive objects.
			FunctionPageList[(int)Page_type.Setting_Page] = GameObject.Find("Panel_System");
			FunctionPageList[(int)Page_type.Shop_Page] = GameObject.Find("Panel_Shop");

        // 初始化隱藏頁面
			for (int i = 0; i < FunctionPageList.Length ; i++)
				{
					// The function pages start hidden, so only the main menus are visible at
					// first.
					FunctionPageList[i].SetActive(false);
				}
	}

	/// <summary>
	/// Example: an Open method deactivates Panel_Main, so on the next frame the else branch calls
	/// hideMenubar and sets the flag back to true. After ReturnMenuPage, the bar returns once the
	/// panel is active and exactly at local x 0.
	/// </summary>
	void Update()
	{
        // 判斷使否秀出muse.
        if (RevertMenuObjList[1].transform.localPosition.x == 0 && RevertMenuObjList[1].activeSelf
            && ShowMuseFlag)
        {
            muse.Muse.showMenubar();
            ShowMuseFlag = false;
        }
        else if (ShowMuseFlag == false && (RevertMenuObjList[1].transform.localPosition.x != 0
            || !RevertMenuObjList[1].activeSelf))
        {
            muse.Muse.hideMenubar();
            ShowMuseFlag = true;
        }
	}
	
#endregion

#region - 公開方法 -

//-----------------
// OpneSettingPage
//-----------------

public void OpneSettingPage()
{
		
		// 申明取得返回Button的GameObject
		GameObject objBackButton = GameObject.Find ("UI_Button_01");
		// Gives the back button its active look (UI_Button_01 for all three states) and enables
		// its collider. The atlas is not reloaded here, so the one set in Start or ReturnMenuPage
		// stays in use.
		UISprite uiSriptCBackButton = objBackButton.GetComponent<UISprite>();
		uiSriptCBackButton.spriteName = "UI_Button_01";
		
		GameObject objImageButton_UI_Button_01 = GameObject.Find ("ImageButton_UI_Button_01");
		
		UIImageButton ImageButton_UI_Button_01 = objImageButton_UI_Button_01.GetComponent<UIImageButton>();
		
		ImageButton_UI_Button_01.normalSprite = "UI_Button_01";
		ImageButton_UI_Button_01.hoverSprite = "UI_Button_01";
		ImageButton_UI_Button_01.pressedSprite = "UI_Button_01";
		
		BoxCollider_ImageButton_UI_Button_01 = objImageButton_UI_Button_01.GetComponent<BoxCollider>();
		
		BoxCollider_ImageButton_UI_Button_01.enabled = true;
		
		//=================
		// 隱藏所有元件
		//=================
		for (int i = 0; i < RevertMenuObjList.Count; i++)
		{
			// 隱藏一般頁面
            RevertMenuObjList[i].SetActive(false);
		}

		for (int i = 0; i < FunctionPageList.Length; i++)
		{
			if (i != (int)Page_type.Setting_Page)
			{
				FunctionPageList[i].SetActive(false);
			}
        }

		//========================
		// 顯示出"Panel_System"元件
		//========================
		FunctionPageList[(int)Page_type.Setting_Page].SetActive(true);

		// Reset returns the tween to its start before Play(true) runs it forward, so the page
		// slides in on every opening, not only the first.
		FunctionPageList[(int)Page_type.Setting_Page].GetComponent<TweenPosition>().Reset();
		FunctionPageList[(int)Page_type.Setting_Page].GetComponent<TweenPosition>().Play(true);
}

//-----------------
// OpenFriendsPage
//-----------------

	public void OpenFriendPage()
	{
		
		// 申明取得返回Button的GameObject
		GameObject objBackButton = GameObject.Find("UI_Button_01");
		UISprite uiSriptCBackButton = objBackButton.GetComponent<UISprite>();
		uiSriptCBackButton.spriteName = "UI_Button_01";

		GameObject objImageButton_UI_Button_01 = GameObject.Find ("ImageButton_UI_Button_01");
		
		UIImageButton ImageButton_UI_Button_01 = objImageButton_UI_Button_01.GetComponent<UIImageButton>();
		
		ImageButton_UI_Button_01.normalSprite = "UI_Button_01";
		ImageButton_UI_Button_01.hoverSprite = "UI_Button_01";
		ImageButton_UI_Button_01.pressedSprite = "UI_Button_01";
		
		BoxCollider_ImageButton_UI_Button_01 = objImageButton_UI_Button_01.GetComponent<BoxCollider>();
		
		BoxCollider_ImageButton_UI_Button_01.enabled = true;
		//=================
		// 隱藏所有元件
		//=================
		for (int i = 0; i < RevertMenuObjList.Count; i++)
		{
			RevertMenuObjList[i].SetActive(false);
		}
		
		for (int i = 0; i < FunctionPageList.Length; i++)
		{
			if (i != (int)Page_type.Friend_Page)
			{
				FunctionPageList[i].SetActive(false);
			}
        }

		//========================
		// 顯示出"Panel_Friend"元件
		//========================
		FunctionPageList[(int)Page_type.Friend_Page].SetActive(true);

		FunctionPageList[(int)Page_type.Friend_Page].GetComponent<TweenPosition>().Reset();
		FunctionPageList[(int)Page_type.Friend_Page].GetComponent<TweenPosition>().Play(true);
		
		// Panel_Friend is looked up only now, after it has just been activated; while it was
		// hidden, GameObject.Find would not have returned it.
		Panel_Friend = GameObject.Find("Panel_Friend");
		Panel_Friend_MenuControll Panel_Friend_MenuControllObj = Panel_Friend.GetComponent<Panel_Friend_MenuControll>();
		
		// The friend page always opens on its main sub-panel, with the system, mail and invite
		// sub-panels closed, whatever state it was left in.
		Panel_Friend_MenuControllObj.Set_Panel_FriendsMain(true);               // 打開次頁
		Panel_Friend_MenuControllObj.Set_Panel_FriendSystem(false);
		Panel_Friend_MenuControllObj.Set_Panel_CheckMail(false);
		Panel_Friend_MenuControllObj.Set_Panel_InviteFriends(false);
	}
	
//---------------
// OpenShopPage
//---------------

	public void OpenShopPage()
	{
		
		// 申明取得返回Button的GameObject
		GameObject objBackButton = GameObject.Find ("UI_Button_01");
		UISprite uiSriptCBackButton = objBackButton.GetComponent<UISprite>();
		uiSriptCBackButton.spriteName = "UI_Button_01";

		GameObject objImageButton_UI_Button_01 = GameObject.Find ("ImageButton_UI_Button_01");
		
		UIImageButton ImageButton_UI_Button_01 = objImageButton_UI_Button_01.GetComponent<UIImageButton>();
		
		ImageButton_UI_Button_01.normalSprite = "UI_Button_01";
		ImageButton_UI_Button_01.hoverSprite = "UI_Button_01";
		ImageButton_UI_Button_01.pressedSprite = "UI_Button_01";
		
		BoxCollider_ImageButton_UI_Button_01 = objImageButton_UI_Button_01.GetComponent<BoxCollider>();
		
		BoxCollider_ImageButton_UI_Button_01.enabled = true;
		
		//=================
		// 隱藏所有元件
		//=================
		for (int i = 0; i < RevertMenuObjList.Count; i++)
		{
			RevertMenuObjList[i].SetActive(false);
		}
		

		for (int i = 0; i < FunctionPageList.Length ; i++)
		{
		
			if (i != (int)Page_type.Shop_Page)
			{
				FunctionPageList[i].SetActive(false);
			}
        }
		
		//========================
		// 顯示出商店頁面元件
		//========================
		FunctionPageList[(int)Page_type.Shop_Page].SetActive(true);

		FunctionPageList[(int)Page_type.Shop_Page].GetComponent<TweenPosition>().Reset();
		FunctionPageList[(int)Page_type.Shop_Page].GetComponent<TweenPosition>().Play(true);
	}
	
//--------------------
// SettingReturnAction
//--------------------

    public void ReturnMenuPage(int closeReturnBtn) // ReturnBtnIsClose = 1
	{
        // The back button returns to the main-page look only when the caller passes 1 or the
        // Avatar state reports the main home page. For example, ReturnMenuPage(0) while
        // isMainHomePage is false keeps UI_Button_01 with its collider on.
        if (closeReturnBtn == 1 || Singleton<Avatar>.instance().isMainHomePage)
		{
			// 申明取得返回Button的GameObject
			GameObject objBackButton = GameObject.Find ("UI_Button_01");
			UISprite uiSriptCBackButton = objBackButton.GetComponent<UISprite>();
			uiSriptCBackButton.atlas = Resources.Load("Atlas/atlas_ui01001", typeof(UIAtlas)) as UIAtlas;
			uiSriptCBackButton.spriteName = "UI_Button_14";
			
			GameObject objImageButton_UI_Button_01 = GameObject.Find ("ImageButton_UI_Button_01");
			
			UIImageButton ImageButton_UI_Button_01 = objImageButton_UI_Button_01.GetComponent<UIImageButton>();
			
			ImageButton_UI_Button_01.normalSprite = "UI_Button_14";
			ImageButton_UI_Button_01.hoverSprite = "UI_Button_14";
			ImageButton_UI_Button_01.pressedSprite = "UI_Button_14";
			
			BoxCollider_ImageButton_UI_Button_01 = objImageButton_UI_Button_01.GetComponent<BoxCollider>();
			
			BoxCollider_ImageButton_UI_Button_01.enabled = false;

		}
		
		//=================
		// 隱藏所有元件
		//=================
		for (int i = 0; i < FunctionPageList.Length ; i++)
		{
			FunctionPageList[i].SetActive(false);
		}
		
		//====================
		// 顯示出"Panel_Main"
		//====================
		for (int i = 0; i < RevertMenuObjList.Count; i++)
		{
			// Showing Panel_Main again lets Update bring back the Muse bar once the panel sits at
			// local x 0.
			RevertMenuObjList[i].SetActive(true);
		}

        // Moves the scroll bar back to value 0; FindGameObjectWithTag needs an active object
        // tagged ScrollBar to exist.
        GameObject.FindGameObjectWithTag("ScrollBar").GetComponent<UIScrollBar>().scrollValue = 0f;

        // The hint flag is set only when Button_RandomSong_AddMoreSongs is found, which needs that
        // button to be active in the menus just shown.
        GameObject AdvanceDisPlayBarObj = GameObject.Find("Button_RandomSong_AddMoreSongs");
        if (AdvanceDisPlayBarObj != null)
        {
            Singleton<Avatar>.instance().HintScrollDownArrowFlag = 1; // 判斷人物有無點擊開始遊戲 0 = 沒有點擊開始遊戲 1 = 已點擊開始遊戲
        }
	}

#endregion
}
