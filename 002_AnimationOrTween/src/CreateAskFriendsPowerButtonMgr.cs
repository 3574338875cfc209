/*
 * Builds and pages the list of friends asking for power, one page of HOW_MANY_BTN_IN_ONE_PAGE rows
 * at a time. CreateAskFriendsPowerButton instantiates the rows once, keeps them in
 * Button_itemsList and refills them on later calls; with an empty list it shows a placeholder
 * instead. The page position lives in Avatar's AskFriendsPowerIndex and AskFriendsPowerPages. The
 * paging methods move these values, and AskFriendsPowerButton reads them when it fills a row.
 * Paging needs the rows to exist already, since it indexes Button_itemsList up to the page size.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreateAskFriendsPowerButtonMgr : MonoBehaviour
{
	/// <summary>
	/// Y of the first row; row n sits at keepD - n*buttonHeight, so with 285 and 116, row 2 is at
	/// 53.
	/// </summary>
	public float 	keepD 				= 30+255;
	public int 		buttonHeight 		= 116;
	/// <summary>
	/// Built on the first non-empty call and then reused; it is never cleared here.
	/// </summary>
	List<GameObject> Button_itemsList	= new List<GameObject>();
	
	void Start ()
	{
			
	}
	
	public void CreateAskFriendsPowerButton()
	{
		int AskFriendsPowerCount = Singleton<Avatar>.instance().MailBox_AskFriendsPowerList.Count;
		
		// With no requests only the placeholder is shown, rows built earlier are hidden; an existing
		// placeholder is just moved back into place.
		if (  AskFriendsPowerCount <= 0 )
		{
			for (int i = 0 ; i < Button_itemsList.Count; i++)
			{
				Button_itemsList[i].SetActive(false);
			}
			GameObject MailBox_view = GameObject.Find("MailBox_view");
			GameObject NoAskFriendsPowerButtons = GameObject.Find("NoAskFriendsPowerButtons");
			if(NoAskFriendsPowerButtons==null)
			{
				// The placeholder is parented to MailBox_view, which must exist in the scene.
				GameObject NoData = (GameObject)Instantiate(Resources.Load("Prefabs/UI/NoAskFriendsPowerButtons"));
				NoData.name = "NoAskFriendsPowerButtons";
				NoData.transform.parent = MailBox_view.transform;
				NoData.transform.localPosition =new Vector3(0,-30,-100);	
				NoData.transform.localScale =new Vector3(50,50,1);	
			}
			else
			{
				NoAskFriendsPowerButtons.transform.localPosition = new Vector3(0,-30,-100);
			}
		}
		else
		{
			GameObject NoAskFriendsPowerButtons = GameObject.Find("NoAskFriendsPowerButtons");
			if(NoAskFriendsPowerButtons!=null)
			{
				NoAskFriendsPowerButtons.SetActive(false);
				// The placeholder is deactivated first so a GameObject.Find later in this frame no
				// longer returns it, because Destroy only takes effect at the end of the frame.
				Destroy(NoAskFriendsPowerButtons);
			}
			int n=0;
			if ( Button_itemsList.Count == 0 )
			{
				for (n = 0 ; n < Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE; n++)
				{
					GameObject obj = (GameObject)Instantiate(Resources.Load("Prefabs/UI/Button_FriendList_AskPower001"));//真正讀入
					obj.transform.parent = this.gameObject.transform;
					obj.name = "Button_AskPowerFriendList_"+n;
					obj.transform.localPosition = new Vector3(0,keepD+(n*-buttonHeight),-300);
					obj.transform.localScale = new Vector3(1,1,1);	
					Button_itemsList.Add (obj);		
					
					if ( AskFriendsPowerCount == 0 )//您沒有喲交友資訊
					{
						obj.SetActive(false);
					}
					else if ( Singleton<Avatar>.instance().AskFriendsPowerIndex + n < AskFriendsPowerCount )
					{
						AskFriendsPowerButton AskFriendsPowerButton_Script= obj.GetComponent<AskFriendsPowerButton>();
						// A first fill with isCreated 0 also renames the row's parts, so later
						// refills can find them by slot number.
						AskFriendsPowerButton_Script.GiveAskFriendsPowerButtonInfo(n,0);			
					}
					else
					{
						// A row past the list is named too, so a later refill finds its children.
						obj.GetComponent<AskFriendsPowerButton>().GiveAskFriendsPowerButtonInfo(n,0);
						obj.SetActive(false);
					}
				}
				// A fresh build always starts on page 0.
				Singleton<Avatar>.instance().AskFriendsPowerIndex = 0;				
				Singleton<Avatar>.instance().AskFriendsPowerPages = 0;
				UIGrid grid = this.gameObject.GetComponent<UIGrid>();
				grid.Reposition();
			}
			else
			{
				for (int i = 0 ; i < Button_itemsList.Count; i++)
				{
					// Rows hidden on a shorter page are shown again before the refill decides
					// which of them stay visible.
					Button_itemsList[i].SetActive(true);
				}
				for (n = 0 ; n < Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE ; n++)
				{
					if ( Singleton<Avatar>.instance().AskFriendsPowerIndex + n < AskFriendsPowerCount )
					{
						AskFriendsPowerButton AskFriendsPowerButton_Script= Button_itemsList[n].GetComponent<AskFriendsPowerButton>();
						// The refill reads entry AskFriendsPowerIndex + n, so the current page is
						// kept across calls.
						AskFriendsPowerButton_Script.GiveAskFriendsPowerButtonInfo(n,1);
					}
					else
					{
						Button_itemsList[n].SetActive(false);
					}
				}
				UIGrid grid = this.gameObject.GetComponent<UIGrid>();
				grid.Reposition();
			}
		}
		
		// Set on every call, whether or not the list is empty.
		Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n"+"網路通訊中，請稍候...";
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;
		
		// The stamp is a yyMMdd string compared as an integer, so this block runs at most once per
		// calendar day; a missing key counts as a new day.
		if(!PlayerPrefs.HasKey("ImportFacebookFriendsTime") || int.Parse(System.DateTime.Now.ToString("yyMMdd"))>int.Parse(PlayerPrefs.GetString("ImportFacebookFriendsTime")))
		{
			// The day is stamped before the check below, so it is used up even when no prompt
			// follows.
			PlayerPrefs.SetString("ImportFacebookFriendsTime",System.DateTime.Now.ToString("yyMMdd"));
			PlayerPrefs.Save();
			print("ImportFacebookFriendsTime");
			if( WebServices.Instance.ComeFrom==9 && Singleton<Avatar>.instance().myFBID == "0" )
			{
				// Overwrites the 20000 flag set above with the prompt asking whether to import
				// Facebook friends.
				Singleton<ErrorFlagSingleton>.instance().errorMessage = "您尚未將FB好友匯入平台，\n是否要匯入好友名單?";
				Singleton<ErrorFlagSingleton>.instance().errorFlag = 150;
			}
		}
	}
	
	public void OnClickNextPage( )
	{
		int  AskFriendsPowerCount = Singleton<Avatar>.instance().MailBox_AskFriendsPowerList.Count;
		
		if ( AskFriendsPowerCount > 0 )
		{

			// With one page or less, only the index is reset and the rows stay as drawn.
			if ( AskFriendsPowerCount <= Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE )
			{
				Singleton<Avatar>.instance().AskFriendsPowerIndex =0 ;
			}
			else
			{			
				// Every row, including those about to be hidden, is reset to its send-able look
				// before the refill.
				for (int i = 0 ; i < Button_itemsList.Count; i++)
				{
					Button_itemsList[i].SetActive(true);
					AskFriendsPowerButton AskFriendsPowerButton_Script= Button_itemsList[i].GetComponent<AskFriendsPowerButton>();
					AskFriendsPowerButton_Script.ReInitButton_AskPower(i);
				}
				Singleton<Avatar>.instance().AskFriendsPowerPages++;
				// Example with page size 5 and 12 entries: pages 1 and 2 give index 5 and 10, and
				// page 3 gives 15, which is not below 12, so it wraps to page 0.
				if ( Singleton<Avatar>.instance().AskFriendsPowerPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE < AskFriendsPowerCount)
				{
					Singleton<Avatar>.instance().AskFriendsPowerIndex = Singleton<Avatar>.instance().AskFriendsPowerPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE;
				}
				else
				{
					Singleton<Avatar>.instance().AskFriendsPowerIndex = 0 ;
					Singleton<Avatar>.instance().AskFriendsPowerPages = 0;
				}
				for (int n = 0 ; n < Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE ; n++)
				{
					AskFriendsPowerButton AskFriendsPowerButton_Script= Button_itemsList[n].GetComponent<AskFriendsPowerButton>();
					// At index 10, only slots 0 and 1 are filled and slots 2 to 4 are hidden.
					if ( Singleton<Avatar>.instance().AskFriendsPowerIndex+ n < AskFriendsPowerCount )//這個n是如果不是剛好整除，就少顯示幾個
					{
						AskFriendsPowerButton_Script.GiveAskFriendsPowerButtonInfo(n,1);
					}
					else
					{
						Button_itemsList[n].SetActive(false);
					}
				}

				UIGrid grid = this.gameObject.GetComponent<UIGrid>();
				grid.Reposition();
			}
			
		}
	}
	
	public void OnClickFrontPage( )
	{
		int  AskFriendsPowerCount = Singleton<Avatar>.instance().MailBox_AskFriendsPowerList.Count;
		
		if ( AskFriendsPowerCount > 0 )
		{
			if ( AskFriendsPowerCount <= Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE )
			{
				Singleton<Avatar>.instance().AskFriendsPowerIndex =0 ;
			}
			else
			{				
				for (int i = 0 ; i < Button_itemsList.Count; i++)
				{
					Button_itemsList[i].SetActive(true);
					AskFriendsPowerButton AskFriendsPowerButton_Script= Button_itemsList[i].GetComponent<AskFriendsPowerButton>();
					AskFriendsPowerButton_Script.ReInitButton_AskPower(i);
				}
				Singleton<Avatar>.instance().AskFriendsPowerPages--;
				// Going back from page 0 makes the product negative, which wraps to the last page.
				if ( Singleton<Avatar>.instance().AskFriendsPowerPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE >= 0 )
				{
					Singleton<Avatar>.instance().AskFriendsPowerIndex = Singleton<Avatar>.instance().AskFriendsPowerPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE ;
				}
				else
				{
					// Example with page size 5: 10 entries give last page 1 at index 5, and 12
					// entries give page 2 at index 10.
					if( AskFriendsPowerCount%Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE == 0)
					{	
						Singleton<Avatar>.instance().AskFriendsPowerPages = ( AskFriendsPowerCount / Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE )-1;
						Singleton<Avatar>.instance().AskFriendsPowerIndex = Singleton<Avatar>.instance().AskFriendsPowerPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE ; 
					}
					else
					{
						Singleton<Avatar>.instance().AskFriendsPowerPages = ( AskFriendsPowerCount / Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE );
						Singleton<Avatar>.instance().AskFriendsPowerIndex = Singleton<Avatar>.instance().AskFriendsPowerPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE ; 
					}
				}
				for (int n = 0 ; n < Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE ; n++)
				{
					AskFriendsPowerButton AskFriendsPowerButton_Script= Button_itemsList[n].GetComponent<AskFriendsPowerButton>();
					if ( Singleton<Avatar>.instance().AskFriendsPowerIndex+ n < AskFriendsPowerCount )//這個n是如果不是剛好整除，就少顯示幾個
					{
						AskFriendsPowerButton_Script.GiveAskFriendsPowerButtonInfo(n,1);
					}
					else
					{
						Button_itemsList[n].SetActive(false);
					}
				}
				UIGrid grid = this.gameObject.GetComponent<UIGrid>();
				grid.Reposition();
			}
			
		}
	}
}
