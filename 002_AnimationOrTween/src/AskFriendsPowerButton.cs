/*
 * Fills one row of the ask-for-power friend list from
 * Singleton<Avatar>.instance().MailBox_AskFriendsPowerList and sets whether the row's button can
 * be pressed. The first fill (isCreated 0) finds the row's parts by their plain prefab names and
 * renames each with a _count suffix. Every later fill, and ReInitButton_AskPower, finds the parts
 * by those suffixed names. The first fill reads list entry count, while later fills read entry
 * AskFriendsPowerIndex + count, so paging only has to move that shared index. Button_AskPower and
 * Button_AskPower_Arrow are cached by the fills, so ReInitButton_AskPower must come after a fill
 * of the same row.
 */
using UnityEngine;

public class AskFriendsPowerButton : MonoBehaviour
{
	/// <summary>
	/// Cached by each fill; ReInitButton_AskPower turns its BoxCollider back on.
	/// </summary>
	GameObject Button_AskPower;
	GameObject Button_AskPower_Arrow;
	string AskFriendsPowerAccNum = string.Empty;	
	
	void Start ()
	{
		
	}
	
	// 這個button能動了，回到可以send power的狀態
	public void ReInitButton_AskPower(int count)
	{
		// Undoes the CanSend "0" look: the collider and arrow come back, and the background gets
		// the same sprite as the send-able branch of a later fill.
		BoxCollider boxCollider = Button_AskPower.GetComponent<BoxCollider>();
		boxCollider.enabled = true;
		Button_AskPower_Arrow.SetActive(true);
		
		// The background is not cached, so it is found by the suffixed name from the first fill;
		// count must be this row's slot number, as the manager's loop passes.
		GameObject Background = GameObject.Find("Button_AskPower_Background_"+count);
		if(Background==null)
		{
			print("################################################# CreateFriendsButtonMgr : NO Button_AskPower_Background");
		}
		UISlicedSprite UIS = Background.GetComponent<UISlicedSprite>();
		UIS.spriteName = "UI_Button_20"; 
	}
	
	public void GiveAskFriendsPowerButtonInfo(int count ,int isCreated)//count表示第幾個,使用數子當作ＩＤ用	
	{		
		// Read once per call; in the first fill it guards every read of entry count, so rows past
		// the list are only renamed.
		int AskFriendsPowerCount = Singleton<Avatar>.instance().MailBox_AskFriendsPowerList.Count; 
		
		if ( isCreated == 0)//第一次而且是下面的，建立
		{				
			// GameObject.Find returns the first active object with this name. The manager fills
			// each new row right after instantiating it, while earlier rows already carry suffixed
			// names, so the unsuffixed parts found here belong to this row.
			GameObject Texture_Button_AskPower  =  GameObject.Find("Texture_Button_AskPower");
			if(Texture_Button_AskPower==null)
			{
				print("################################################# CreateFriendsButtonMgr : NO Texture_Button_AskPower");
			}
			Texture_Button_AskPower.name = "Texture_Button_AskPower_"+count;
			if ( count < AskFriendsPowerCount )
			{
				// An FBID of "0" skips the face download and leaves the prefab's texture as it is.
				if ( Singleton<Avatar>.instance().MailBox_AskFriendsPowerList[count]["FBID"].ToString() != "0" )
				{
					FaceManager.instance.ShowFromFBID( Singleton<Avatar>.instance().MailBox_AskFriendsPowerList[count]["FBID"].ToString(), Texture_Button_AskPower.name );
				}
			}

			GameObject Label_AskPower_FriendName  =  GameObject.Find("Label_AskPower_FriendName");	
			if(Label_AskPower_FriendName==null)
			{
				print("################################################# CreateFriendsButtonMgr : NO Label_FriendName");
			}
			Label_AskPower_FriendName.name = "Label_AskPower_FriendName_"+count;
			UILabel Label_FriendName  =  Label_AskPower_FriendName.GetComponent<UILabel>();
			if ( count < AskFriendsPowerCount )
			{
				Label_FriendName.text = Singleton<Avatar>.instance().MailBox_AskFriendsPowerList[count]["Name"].ToString();
			}
			
			Button_AskPower_Arrow = GameObject.Find("Button_AskPower_Arrow");
			if(Button_AskPower_Arrow==null)
			{
				print("################################################# CreateFriendsButtonMgr : NO Button_AskPower_Arrow");
			}
			Button_AskPower_Arrow.name = "Button_AskPower_Arrow_"+count;
			
			GameObject Button_AskPower_Background = GameObject.Find("Button_AskPower_Background");
			if(Button_AskPower_Background==null)
			{
				print("################################################# CreateFriendsButtonMgr : NO Button_AskPower_Background");
			}
			Button_AskPower_Background.name = "Button_AskPower_Background_"+count;
			
			Button_AskPower = GameObject.Find("Button_AskPower");
			if(Button_AskPower==null)
			{
				print("################################################# CreateFriendsButtonMgr : NO Button_AskPower");
			}
			Button_AskPower.name = "Button_AskPower_"+count;
			FriendsButton_AskFriendPower AskPowerBtn  = Button_AskPower.GetComponent<FriendsButton_AskFriendPower>();		
			if ( count < AskFriendsPowerCount )
			{
				AskPowerBtn.GetButtonID(count, Singleton<Avatar>.instance().MailBox_AskFriendsPowerList[count]["FBID"].ToString() );//給getButtonId用的
			}
			// Guarded by count < AskFriendsPowerCount like the reads above, as the caller names the
			// rows past the list too.
			if(count < AskFriendsPowerCount && Singleton<Avatar>.instance().MailBox_AskFriendsPowerList[count]["CanSend"].ToString()== "0")
			{
				// CanSend "0" locks the row: the collider takes no clicks, the arrow is hidden and
				// the background switches to UI_Button_28.
				BoxCollider boxCollider = Button_AskPower.GetComponent<BoxCollider>();
				boxCollider.enabled = false;
				Button_AskPower_Arrow.SetActive(false);
				UISlicedSprite UIS = Button_AskPower_Background.GetComponent<UISlicedSprite>();
				UIS.spriteName = "UI_Button_28"; 	
			}
		}
		else
		{
			// Shows the arrow cached by this row's previous fill before it is looked up again; the
			// CanSend branches below set its final state.
			Button_AskPower_Arrow.SetActive(true);
			GameObject Texture_Button_AskPower  =  GameObject.Find("Texture_Button_AskPower_"+count);
			if(Texture_Button_AskPower==null)
			{
				print("################################################# CreateFriendsButtonMgr : NO Texture_Button_AskPower");
			}
			
			// Example: on the page starting at AskFriendsPowerIndex 5, slot 2 shows list entry 7;
			// the callers only call this while the sum is below the list count.
			if ( Singleton<Avatar>.instance().MailBox_AskFriendsPowerList[Singleton<Avatar>.instance().AskFriendsPowerIndex+count]["FBID"].ToString() != "0" )
			{
				FaceManager.instance.ShowFromFBID( Singleton<Avatar>.instance().MailBox_AskFriendsPowerList[Singleton<Avatar>.instance().AskFriendsPowerIndex+count]["FBID"].ToString(), Texture_Button_AskPower.name );
			}
			else
			{
				// Unlike the first fill, a zero FBID here puts the Data/03 texture on the row,
				// replacing any face left by the entry shown before.
				UITexture FBSearch_Icon  =  Texture_Button_AskPower.GetComponent<UITexture>();
				FBSearch_Icon.mainTexture = Resources.Load("Data/03") as Texture2D;//放上男生圖
			}
			GameObject Label_AskPower_FriendName  =  GameObject.Find("Label_AskPower_FriendName_"+count);	
			if(Label_AskPower_FriendName==null)
			{
				print("################################################# CreateFriendsButtonMgr : NO Label_FriendName");
			}
			UILabel Label_FriendName  =  Label_AskPower_FriendName.GetComponent<UILabel>();	
			Label_FriendName.text = Singleton<Avatar>.instance().MailBox_AskFriendsPowerList[Singleton<Avatar>.instance().AskFriendsPowerIndex+count]["Name"].ToString();
			
			Button_AskPower = GameObject.Find("Button_AskPower_"+count);
			if(Button_AskPower==null)
			{
				print("################################################# CreateFriendsButtonMgr : NO Button_AskPower");
			}
			FriendsButton_AskFriendPower AskPowerBtn  = Button_AskPower.GetComponent<FriendsButton_AskFriendPower>();		
			AskPowerBtn.GetButtonID(count, Singleton<Avatar>.instance().MailBox_AskFriendsPowerList[Singleton<Avatar>.instance().AskFriendsPowerIndex+count]["FBID"].ToString() );//給getButtonId用的
			
			Button_AskPower_Arrow = GameObject.Find("Button_AskPower_Arrow_"+count);
			if(Button_AskPower_Arrow==null)
			{
				print("################################################# CreateFriendsButtonMgr : NO Button_AskPower_Arrow");
			}
			GameObject Button_AskPower_Background = GameObject.Find("Button_AskPower_Background_"+count);
			if(Button_AskPower_Background==null)
			{
				print("################################################# CreateFriendsButtonMgr : NO Button_AskPower_Background");
			}
			// Both states are set here, since a reused row may still carry the other state from
			// the previous page.
			if ( Singleton<Avatar>.instance().MailBox_AskFriendsPowerList[Singleton<Avatar>.instance().AskFriendsPowerIndex+count]["CanSend"].ToString()== "0")
			{
				BoxCollider boxCollider = Button_AskPower.GetComponent<BoxCollider>();
				boxCollider.enabled = false;
				Button_AskPower_Arrow.SetActive(false);
				UISlicedSprite UIS = Button_AskPower_Background.GetComponent<UISlicedSprite>();
				UIS.spriteName = "UI_Button_28"; 
			}
			else
			{
				BoxCollider boxCollider = Button_AskPower.GetComponent<BoxCollider>();
				boxCollider.enabled = true;
				Button_AskPower_Arrow.SetActive(true);
				UISlicedSprite UIS = Button_AskPower_Background.GetComponent<UISlicedSprite>();
				UIS.spriteName = "UI_Button_20"; 
			}
		}		
	}
}
