/*
 * Pages through the invite list MailBox_InviteMyFBFriends in the Avatar singleton using a fixed
 * pool of buttons under this object. CreateInviteFBFriendsButton builds the pool on its first call
 * and reuses it after that. The two page handlers move FBFriendsButtonPages and
 * FBFriendsButtonIndex in the singleton and then refill every slot. A slot is filled while
 * FBFriendsButtonIndex plus the slot number is below the list size, and hidden otherwise. The grid
 * is repositioned after each change.
 */
using UnityEngine;

public class CreateFriendsButtonMgr : MonoBehaviour {

	/// <summary>
	/// Local y of slot 0; each later slot sits buttonHeight lower.
	/// </summary>
	public float keepD;
	public int buttonHeight = 116;
	/// <summary>
	/// Looked up in Start and only ever hidden by this class, once the invite list has entries.
	/// </summary>
	private GameObject Label_InviteFriends_NOFriend_Tip;
	/// <summary>
	/// Pool of page-size buttons indexed by slot number; the page handlers index it up to the page
	/// size, so CreateInviteFBFriendsButton must have built it before they run.
	/// </summary>
	private System.Collections.Generic.List<GameObject> Button_itemsList = new System.Collections.Generic.List<GameObject>();
	
	void Start () {
		Label_InviteFriends_NOFriend_Tip = GameObject.Find("Label_InviteFriends_NOFriend_Tip");
	}
	

	public void CreateInviteFBFriendsButton ()
	{
		int count_num = 0;

		int many = Singleton<Avatar>.instance().MailBox_InviteMyFBFriends.Count;
		
		if (many > 0) {
			Label_InviteFriends_NOFriend_Tip.SetActive(false);
		}
		
		// The first call builds the pool, and its size stays fixed at HOW_MANY_BTN_IN_ONE_PAGE
		// from then on.
		if (Button_itemsList.Count == 0) {
			for (count_num = 0; count_num < Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE; count_num++) {
					GameObject Button_FriendFBInvite = (GameObject) Object.Instantiate (Resources.Load ("Prefabs/UI/Button_FriendFBInvite"));
					Button_FriendFBInvite.transform.parent = gameObject.transform;
					Button_FriendFBInvite.name = "Button_FriendFBInvite_" + count_num.ToString ();
					// With keepD 0 and buttonHeight 116, slot 2 sits at y -232.
					Button_FriendFBInvite.transform.localPosition = new Vector3 (0, keepD + (count_num * -buttonHeight), -500);
					Button_FriendFBInvite.transform.localScale = new Vector3 (1, 1, 1);
					// Slots past the list end stay in the pool but hidden; for example, page size
					// 5 and 3 friends hide slots 3 and 4.
					if (Singleton<Avatar>.instance().FBFriendsButtonIndex + count_num < many) {
					InviteFBFriendsButton thisButton = Button_FriendFBInvite.GetComponent <InviteFBFriendsButton>();
					thisButton.InviteFBFriendsButtonInfo(count_num, 0);	// 0: button in Init
					} else {
						Button_FriendFBInvite.SetActive(false);
					}
					Button_itemsList.Add (Button_FriendFBInvite);
				
			}
			
			// The index is zeroed only after the fill loop, so the first fill used whatever index
			// was stored before.
			Singleton<Avatar>.instance().FBFriendsButtonIndex = 0;
			
			UIGrid buttonGrid = gameObject.GetComponent <UIGrid>();
			buttonGrid.Reposition();
			
		} else {
			// On reuse every slot is reactivated first so slots hidden on a shorter page can show
			// again; the loop below hides those past the list end.
			for (int i = 0; i < Button_itemsList.Count; i++) {
				Button_itemsList[i].SetActive(true);
			}
		
			for (count_num = 0; count_num < Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE; count_num++) {
				if (Singleton<Avatar>.instance().FBFriendsButtonIndex + count_num < many) {
					InviteFBFriendsButton thisButton = Button_itemsList[count_num].GetComponent <InviteFBFriendsButton>();
					thisButton.InviteFBFriendsButtonInfo(count_num, 1);			// 1: button Reused
				}
				else Button_itemsList[count_num].SetActive(false);
			}
			
			UIGrid buttonGrid = gameObject.GetComponent <UIGrid>();
			buttonGrid.Reposition();
		}			
	}
	
	
	public void OnClickNextPage_FBInvite()
	{
		int many = Singleton<Avatar>.instance().MailBox_InviteMyFBFriends.Count;
		
		// With one page or less there is nothing to page through, so only the index is reset and
		// the buttons are left as they are.
		if (many <= Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE) {
			Singleton<Avatar>.instance().FBFriendsButtonIndex = 0;
			return;
		}
			
		// Each slot is reactivated and reset by ReInitButton_inviteFB before the refill below.
		for (int i = 0; i < Button_itemsList.Count; i++) {
			Button_itemsList[i].SetActive(true);
			
			InviteFBFriendsButton thisButton = Button_itemsList[i].GetComponent <InviteFBFriendsButton>();
			thisButton.ReInitButton_inviteFB(i);
		}
		
		Singleton<Avatar>.instance().FBFriendsButtonPages++;

		// With page size 5 and 12 friends, page 1 starts at 5 and page 2 at 10 (slots 0-1 filled,
		// 2-4 hidden); page 3 would start at 15, so both counters wrap to 0.
		if (Singleton<Avatar>.instance().FBFriendsButtonPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE < many){
			Singleton<Avatar>.instance().FBFriendsButtonIndex = Singleton<Avatar>.instance().FBFriendsButtonPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE;
		} else {
			Singleton<Avatar>.instance().FBFriendsButtonIndex = 0;	// reset the Friends Button Index
			Singleton<Avatar>.instance().FBFriendsButtonPages = 0;
		}
		
		for (int count_num = 0; count_num < Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE; count_num++) {
			InviteFBFriendsButton thisButton = Button_itemsList[count_num].GetComponent <InviteFBFriendsButton>();
			
			if (Singleton<Avatar>.instance().FBFriendsButtonIndex + count_num < many)
					thisButton.InviteFBFriendsButtonInfo (count_num, 1);
			else
				Button_itemsList[count_num].SetActive(false);
		}
		
		UIGrid buttonGrid = gameObject.GetComponent <UIGrid>();
		buttonGrid.Reposition();
	}
	
	public void OnClickFrontPage_FBInvite()
	{
		int count_num = 0;
		int many = Singleton<Avatar>.instance().MailBox_InviteMyFBFriends.Count;
		
		// The same one-page guard as the next-page handler: only the index is reset.
		if (many <= Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE) {
			Singleton<Avatar>.instance().FBFriendsButtonIndex = 0;
			return;
		}
	
		for (int i = 0; i < Button_itemsList.Count; i++) {
			Button_itemsList[i].SetActive(true);
			
			InviteFBFriendsButton thisButton = Button_itemsList[i].GetComponent <InviteFBFriendsButton>();
			thisButton.ReInitButton_inviteFB(i);
		}
		
		Singleton<Avatar>.instance().FBFriendsButtonPages--;
		
		// Only a step back from page 0 makes this negative; then it wraps to the last page.
		if (Singleton<Avatar>.instance().FBFriendsButtonPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE >= 0) {
			Singleton<Avatar>.instance().FBFriendsButtonIndex = Singleton<Avatar>.instance().FBFriendsButtonPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE;
		} else {
			// many % ONE_PAGE_NUM == 0  ---->  reset to the last page
			if ( (many % Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE) ==  0) {
				// With 10 friends and page size 5 the last page is 1, starting at entry 5.
				Singleton<Avatar>.instance().FBFriendsButtonPages = (many / Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE) - 1;
				Singleton<Avatar>.instance().FBFriendsButtonIndex = Singleton<Avatar>.instance().FBFriendsButtonPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE;
			} else {	// many >  ONE_PAGE_NUM  ---->  reset to the last page
				// With 12 friends and page size 5 the last page is 12 / 5 = 2, starting at entry
				// 10.
				Singleton<Avatar>.instance().FBFriendsButtonPages = many / Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE;
				Singleton<Avatar>.instance().FBFriendsButtonIndex = Singleton<Avatar>.instance().FBFriendsButtonPages * Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE;
			}
		}
		
		for (count_num = 0; count_num < Singleton<Avatar>.instance().HOW_MANY_BTN_IN_ONE_PAGE; count_num++) {
			InviteFBFriendsButton thisButton = Button_itemsList[count_num].GetComponent <InviteFBFriendsButton>();
			if (Singleton<Avatar>.instance().FBFriendsButtonIndex + count_num < many)
				thisButton.InviteFBFriendsButtonInfo (count_num, 1);
			else
				Button_itemsList[count_num].SetActive(false);
		}
		
		UIGrid buttonGrid = gameObject.GetComponent <UIGrid>();
		buttonGrid.Reposition();
	}
}
