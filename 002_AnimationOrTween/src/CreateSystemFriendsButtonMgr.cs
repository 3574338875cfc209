/*
 * Builds and pages the system-friends list under this object from three Avatar mailbox lists:
 * pending, random and NonAP friends. CreateSystemFriendsButton makes one button per entry not yet
 * recorded in MyPendingFriends, MyRandomFriends or MyTmpFriends. It records the entry's ID and
 * inserts the button into Button_itemsList, whose order defines the pages. It then shows only the
 * buttons of page SystemFriendsButtonPages and hides the rest. The page handlers move that page
 * number, wrap it at either end and run the same show/hide pass. updateButton_itemsList drops one
 * button from the ordering by name, which moves every later button one place forward.
 */
using UnityEngine;

public class CreateSystemFriendsButtonMgr : MonoBehaviour {

	/// <summary>
	/// Local y of the first row in each group; each later row sits buttonHeight lower.
	/// </summary>
	public float keepD = 285.0f;
	public int buttonHeight = 116;
	/// <summary>
	/// Ordering of all buttons across the three groups; paging shows one index range of it at a
	/// time.
	/// </summary>
	private System.Collections.Generic.List<GameObject> Button_itemsList = new System.Collections.Generic.List<GameObject>();
	public UILabel	mailCounter;
	
	// Use this for initialization
	void Start () {
	}
	
	public void UpdateNonAPFriendListCount(int count)
	{
		// Shows the count over a fixed 10; for example, 3 gives "3/10".
		mailCounter.text = count.ToString() + "/10";
	}
	
	// create buttons
	public void CreateSystemFriendsButton () {
		// temporary, make sure NoSystemFriendsButtons has been cleared
		GameObject NoSystemFriendsButtons = GameObject.Find("NoSystemFriendsButtons");
		// Any placeholder is removed up front and is rebuilt at the end only if no friend is
		// recorded.
		if (NoSystemFriendsButtons != null) {
			NoSystemFriendsButtons.SetActive(false);
			Object.Destroy(NoSystemFriendsButtons);
		}
		
		
		// get count 
			int pendingFriendCounter = Singleton<Avatar>.instance().MailBox_PendingFriendList.Count;
			int randomFriendCounter = Singleton<Avatar>.instance().MailBox_RandomFriendList.Count;
			int nonAPFriendCounter = Singleton<Avatar>.instance().MailBox_NonAPFriendList.Count;
			
			// The counter shows the full mailbox count, including entries that already had
			// buttons.
			mailCounter.text = nonAPFriendCounter.ToString() + "/10";
			
		// ##---
		int count_num = 0;
		for (count_num = 0; count_num < pendingFriendCounter; count_num++) {
			// Entries already in MyPendingFriends got a button on an earlier call and are skipped.
			string friendID = Singleton<Avatar>.instance().MailBox_PendingFriendList[count_num]["ID"].ToString();
			
			
			// check if repeat, continue is it is
			if (Singleton<Avatar>.instance().MyPendingFriends.Contains(friendID)) continue;

		
			// create btns
			GameObject Button_FriendList = (GameObject) Object.Instantiate (Resources.Load ("Prefabs/UI/Button_FriendList001"));
			Button_FriendList.transform.parent = gameObject.transform;
			// Names carry a group letter and the ID, and updateButton_itemsList matches on this
			// full name.
			Button_FriendList.name = "SysFriendButton_A_" + Singleton<Avatar>.instance().MailBox_PendingFriendList[count_num]["ID"].ToString();
			// y uses the index within this group only, so rows from the three groups share
			// positions until the grid repositions.
			Button_FriendList.transform.localPosition = new Vector3 (0, keepD + (count_num * -buttonHeight), -300);
			Button_FriendList.transform.localScale = new Vector3 (1, 1, 1);

			FriendsButton thisButton = Button_FriendList.GetComponent <FriendsButton>();
			// count_num is the entry's index in MailBox_PendingFriendList, which FriendsButton
			// reads its data from.
			thisButton.GiveFriendsButtonInfo(count_num, Singleton<Avatar>.instance().MailBox_PendingFriendList[count_num]["ID"].ToString() );
			Singleton<Avatar>.instance().MyPendingFriends.Add( friendID );
			// Insert needs an index no larger than the list's current count; on a first build with
			// nothing skipped, pending buttons take positions from 0 onward.
			Button_itemsList.Insert(count_num, Button_FriendList);
		}

		// ##---
		// create buttons
		int count_num1 = 0;
		for (count_num1 = 0; count_num1 < randomFriendCounter; count_num1++) {
			string friendID = Singleton<Avatar>.instance().MailBox_RandomFriendList[count_num1]["ID"].ToString();
			
			if (Singleton<Avatar>.instance().MyRandomFriends.Contains(friendID)) continue;

			GameObject Button_FriendList = (GameObject) Object.Instantiate (Resources.Load ("Prefabs/UI/Button_FriendList002"));
			Button_FriendList.transform.parent = gameObject.transform;
			Button_FriendList.name = "SysFriendButton_B_" + Singleton<Avatar>.instance().MailBox_RandomFriendList[count_num1]["ID"].ToString();
			Button_FriendList.transform.localPosition = new Vector3 (0, keepD + (count_num1 * -buttonHeight), -300);
			Button_FriendList.transform.localScale = new Vector3 (1, 1, 1);
			
			RandomFriendsButtom thisButton = Button_FriendList.GetComponent <RandomFriendsButtom>();
			thisButton.GiveRandomFriendsButtonInfo(count_num1, Singleton<Avatar>.instance().MailBox_RandomFriendList[count_num1]["ID"].ToString());
			Singleton<Avatar>.instance().MyRandomFriends.Add( friendID  );
			// count_num now equals the pending list size, so on a first build random buttons
			// follow the pending ones; 2 pending friends put the first random button at 2.
			Button_itemsList.Insert(count_num +count_num1, Button_FriendList);
		}

		// ##---
		// create buttons
		for (int count_num2 = 0; count_num2 < nonAPFriendCounter; count_num2++) {
		
			string friendID = Singleton<Avatar>.instance().MailBox_NonAPFriendList[count_num2]["ID"].ToString();
			
			if (Singleton<Avatar>.instance().MyTmpFriends.Contains(friendID)) 
			{
				continue;
			}
			
			GameObject Button_SystemFriendsList = (GameObject) Object.Instantiate (Resources.Load ("Prefabs/UI/Button_SystemFriendList001"));
			Button_SystemFriendsList.transform.parent = gameObject.transform;
			Button_SystemFriendsList.name = "SysFriendButton_C_" + Singleton<Avatar>.instance().MailBox_NonAPFriendList[count_num2]["ID"].ToString();
			// z is -100 here, against -300 for the other two groups.
			Button_SystemFriendsList.transform.localPosition = new Vector3 (0, keepD + (count_num2 * -buttonHeight), -100);
			Button_SystemFriendsList.transform.localScale = new Vector3 (1, 1, 1);
			
			SystemFriendsButtom thisButton = Button_SystemFriendsList.GetComponent <SystemFriendsButtom>();
			thisButton.GiveSystemFriendsButtonInfo(count_num2, friendID);
			Singleton<Avatar>.instance().MyTmpFriends.Add( Singleton<Avatar>.instance().MailBox_NonAPFriendList[count_num2]["ID"].ToString() );
			// On a first build NonAP buttons follow both earlier groups; 2 pending and 3 random
			// friends put the first one at 5.
			Button_itemsList.Insert(count_num + count_num1 + count_num2, Button_SystemFriendsList);
		}

		// Set Show Button
		if (Singleton<Avatar>.instance().SystemFriendsButtonPages == 0) {
			// On page 0 the first page-size buttons are shown and the rest are hidden.
			for (int i = 0; i < Button_itemsList.Count; i ++) {
				if (i >= Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE) {
					Button_itemsList[i].SetActive(false);
				} else {
					Button_itemsList[i].SetActive(true);
				}
			}
			
			Singleton<Avatar>.instance().SystemFriendsButtonIndex = 0;
			Singleton<Avatar>.instance().SystemFriendsButtonPages = 0;
		}	// just in case
		
		else {
			// A later page number is kept across rebuilds; page 2 with 10 per page starts at 20.
			Singleton<Avatar>.instance().SystemFriendsButtonIndex = 
			            Singleton<Avatar>.instance().SystemFriendsButtonPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE;
		
		    int EndIndex = -1;
		    // The page ends a page after the index, or at the list's end when less than a page
		    // remains.
		    if (Button_itemsList.Count <= Singleton<Avatar>.instance().SystemFriendsButtonIndex +  Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE)
		    	EndIndex = Button_itemsList.Count;
		    else
		    	EndIndex = Singleton<Avatar>.instance().SystemFriendsButtonIndex +  Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE;
		    
			// With 25 buttons and that start of 20, EndIndex is 25, so buttons 20-24 are shown and
			// all others are hidden.
			for (int i = 0; i < Button_itemsList.Count; i ++) {
				if (i >= Singleton<Avatar>.instance().SystemFriendsButtonIndex 
				    && i < EndIndex) {
					Button_itemsList[i].SetActive(true);
				} else {
					Button_itemsList[i].SetActive(false);
				}
			}
		}

		// The test sums the three recorded-ID lists, so the placeholder appears only when no
		// friend of any group is recorded.
		if ( (Singleton<Avatar>.instance().MyPendingFriends.Count + Singleton<Avatar>.instance().MyRandomFriends.Count + Singleton<Avatar>.instance().MyTmpFriends.Count) <= 0 ) {

			// The placeholder is parented to FriendSystem_view, not to this grid.
			GameObject FriendBox_grid = GameObject.Find("FriendSystem_view");

			//show no any one show
			GameObject NoSystemFriendsButtons2 = GameObject.Find("NoSystemFriendsButtons");
			if (NoSystemFriendsButtons2 == null) {
				GameObject Noshowing = (GameObject) Object.Instantiate (Resources.Load ("Prefabs/UI/NoSystemFriendsButtons"));
				Noshowing.name = "NoSystemFriendsButtons";
				Noshowing.transform.parent = FriendBox_grid.transform;
				Noshowing.transform.localPosition = new Vector3(0, -30, -100);
				Noshowing.transform.localScale = new Vector3(50, 50, 1);
			} else {
				NoSystemFriendsButtons2.transform.localPosition = new Vector3(0, -30, -100);
			}

		} else {
			UIGrid buttonGrid = gameObject.GetComponent <UIGrid>();
			buttonGrid.Reposition();
		}
		
		// Every call ends by writing this message and flag 20000 to ErrorFlagSingleton, whether or
		// not any button was created.
		Singleton<ErrorFlagSingleton>.instance().errorMessage =  "\n" + "網路通訊中，請稍候...";
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;
	}
	
	
	/// <summary>
	/// Removes only the first button whose name equals BtnName, such as "SysFriendButton_A_" plus
	/// an ID. A name that is not found leaves the list unchanged, and the GameObject itself is not
	/// destroyed here.
	/// </summary>
	public void updateButton_itemsList(string BtnName) {
		// delete old reference
		int removeIndex = -1;
		for (int i = 0; i < Button_itemsList.Count; i++) {
			if ( BtnName == Button_itemsList[i].name ) {
				removeIndex = i;
				break;
			}
		}
		
		if (removeIndex >= 0)
			Button_itemsList.RemoveAt(removeIndex);
	}	// End of public void updateButton_itemsList(string BtnName)
	
	
	// up/down arrows
	public void OnClickNextPage_SystemFriends()
	{
		// at least 1 page up
		if (Singleton<Avatar>.instance().MyPendingFriends.Count 
		    + Singleton<Avatar>.instance().MyRandomFriends.Count 
		    + Singleton<Avatar>.instance().MyTmpFriends.Count
		    > Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE) {
			// With a page or less in total the page number stays put, and the pass below shows the
			// same range again.
			Singleton<Avatar>.instance().SystemFriendsButtonPages++;	
		}
		
		// The wrap test uses the button count. With 20 buttons and 10 per page, page 2 starts at
		// 20, past the last button, so it wraps to page 0.
		if (Singleton<Avatar>.instance().SystemFriendsButtonPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE >= Button_itemsList.Count)
			Singleton<Avatar>.instance().SystemFriendsButtonPages = 0;
		
	    // With 25 buttons and 10 per page, page 1 shows 10-19 and page 2 shows 20-24; the next
	    // step wraps back to page 0.
	    Singleton<Avatar>.instance().SystemFriendsButtonIndex = 
	            Singleton<Avatar>.instance().SystemFriendsButtonPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE;
		
	    int EndIndex = -1;
	    if (Button_itemsList.Count <= Singleton<Avatar>.instance().SystemFriendsButtonIndex +  Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE)
	    	EndIndex = Button_itemsList.Count;
	    else
	    	EndIndex = Singleton<Avatar>.instance().SystemFriendsButtonIndex +  Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE;
	    	
				// The shown range runs from SystemFriendsButtonIndex up to EndIndex; every button
				// outside it is hidden.
				for (int i = 0; i < Button_itemsList.Count; i ++) {
					if (i >= Singleton<Avatar>.instance().SystemFriendsButtonIndex 
					    && i < EndIndex) {
						Button_itemsList[i].SetActive(true);
					} else {
						Button_itemsList[i].SetActive(false);
					}
				}
		
		UIGrid buttonGrid = gameObject.GetComponent <UIGrid>();
		buttonGrid.Reposition();
	}	// End of public void OnClickNextPage_SystemFriends()
	
	
	// up/down arrows
	public void OnClickFrontPage_SystemFriends()
	{
		// at least 1 page up
		if (Singleton<Avatar>.instance().MyPendingFriends.Count 
		    + Singleton<Avatar>.instance().MyRandomFriends.Count 
		    + Singleton<Avatar>.instance().MyTmpFriends.Count
		    > Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE) {
		    
			 // From page 0 this gives -1, which the wrap check below turns into the last page.
			 Singleton<Avatar>.instance().SystemFriendsButtonPages--;
		}
		
		// Going back before page 0 wraps to the last page, (Count - 1) / page size. With 25
		// buttons and 10 per page that is page 2; with 20 buttons it is page 1.
		if (Singleton<Avatar>.instance().SystemFriendsButtonPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE < 0) {
			Singleton<Avatar>.instance().SystemFriendsButtonPages = (Button_itemsList.Count - 1) / Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE;
		}
		
		// The wrapped or decremented page gives the start index, which is then clamped to the
		// button count as on the next-page path.
		Singleton<Avatar>.instance().SystemFriendsButtonIndex = Singleton<Avatar>.instance().SystemFriendsButtonPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE;
		
		
	  	int EndIndex = -1;
		if (Button_itemsList.Count <= Singleton<Avatar>.instance().SystemFriendsButtonIndex +  Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE)
			EndIndex = Button_itemsList.Count;
		else
			EndIndex = Singleton<Avatar>.instance().SystemFriendsButtonIndex +  Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE;
		    	
				for (int i = 0; i < Button_itemsList.Count; i ++) {
					if (i >= Singleton<Avatar>.instance().SystemFriendsButtonIndex 
					    && i < EndIndex) {
						Button_itemsList[i].SetActive(true);
					} else {
						Button_itemsList[i].SetActive(false);
					}
				}
		
		// Repositioning lays out the newly shown range in the grid.
		UIGrid buttonGrid = gameObject.GetComponent <UIGrid>();
		buttonGrid.Reposition();
		
	}	// End of public void OnClickFrontPage_SystemFriends()
	
	
	
	/////////////////
string Union_000_CountName( int num )
{ 
	// Pads numbers below 100 to three digits: 7 gives "007" and 42 gives "042"; 100 and up are
	// returned unchanged.
	string NumName = null;

	if(num<100){
		if(num<10){
			NumName = "00" + num.ToString();
		}else{
			NumName = "0" + num.ToString();
		}
	}else{
		NumName = num.ToString();
	}
	return NumName;
}
	
	
}	// Class END
