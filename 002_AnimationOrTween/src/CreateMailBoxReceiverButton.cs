/*
 * Builds the mailbox list of received-gift and data-send buttons under this object from the Avatar
 * singleton's mailbox lists. CreateMail compares MailBox_ReceiveFriendPowerList with
 * MyReceivePowerFriendsList, and MailBox_SendDataList with SendDataList; the second list of each
 * pair records the IDs that already have a button. Buttons whose IDs left the mailbox are found by
 * name and destroyed. New entries get a prefab instance named with their ID, and the record is
 * updated. Because the records persist in the singleton, repeated calls only add and remove the
 * difference; an empty result shows a placeholder under AskPower_view.
 */
using UnityEngine;

public class CreateMailBoxReceiverButton : MonoBehaviour {
	
	/// <summary>
	/// Local y of row 0; each later row sits buttonHeight lower.
	/// </summary>
	public float keepD;
	public int buttonHeight = 116;
	/// <summary>
	/// Holds only the gift buttons made by CreateMail; data-send buttons are parented here but not
	/// added.
	/// </summary>
	private System.Collections.Generic.List<GameObject> MailBoxButton_itemsList = new System.Collections.Generic.List<GameObject>();
	private GameObject Button_UI_Button_22;
	
	
	// Use this for initialization
	void Start () {
		Button_UI_Button_22 = GameObject.Find("Button_UI_Button_22");
	}
	

public void OnClickNextPage()
{
}
public void OnClickFrontPage()
{
}

/// <summary>
/// Buttons are deactivated before Destroy because Destroy only takes effect at the end of the
/// frame. The list is emptied of them.
/// </summary>
public void DestroyAllReceiveFriendPoweBtn()
{
	for (int i = 0; i < MailBoxButton_itemsList.Count; i++) {
		MailBoxButton_itemsList[i].SetActive(false);
		Object.Destroy(MailBoxButton_itemsList[i]);
	}
	MailBoxButton_itemsList.Clear();
}

public void CreateMail()
{
	//  init delete items from MyReceivePowerFriendsList
	int receiveFriendsPowerCount = Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList.Count;
	// IDs now in the mailbox gift list, used to spot displayed gift buttons whose entries are
	// gone.
	System.Collections.Generic.List<string> mbMyReceivePowerFriendsID = new System.Collections.Generic.List<string>();
	
	//   search ID in MyReceivePowerFriendsList
	for (int k = 0; k < receiveFriendsPowerCount; k++) {
		mbMyReceivePowerFriendsID.Add (Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[k]["ID"].ToString ());
	}


	//   Clear button that is not in MyReceivePowerFriendsList
	int myReceivePowerFriendsListCount = Singleton<Avatar>.instance().MyReceivePowerFriendsList.Count;
	System.Collections.Generic.List<int> removeIndexList = new System.Collections.Generic.List<int>();
	for (int n = 0; n < myReceivePowerFriendsListCount; n++) {
		// Each recorded ID no longer in the mailbox has its button looked up by the name
		// CreateMail gave it.
		if (mbMyReceivePowerFriendsID.Contains(Singleton<Avatar>.instance().MyReceivePowerFriendsList[n]) == false) {
			// Clear button
			GameObject Button_FriendList = GameObject.Find("Button_FriendList_" + Singleton<Avatar>.instance().MyReceivePowerFriendsList[n]);
			
			// An ID whose button cannot be found stays in MyReceivePowerFriendsList.
			if(Button_FriendList != null){
				Button_FriendList.SetActive(false);
				Object.Destroy(Button_FriendList);
				removeIndexList.Add(n);
			}
			
		}
	}
	int removeIndexListCount = removeIndexList.Count;
	// Indexes are removed from highest to lowest so earlier positions stay valid; removing indexes
	// 1 and 3 in forward order would shift the old entry 3 to index 2 first.
	for (int m = removeIndexListCount-1; m >=0 ; m--) {
		Singleton<Avatar>.instance().MyReceivePowerFriendsList.RemoveAt(removeIndexList[m]);
	}
	
	
	
	
	
	// Any placeholder is removed up front and is rebuilt at the end only if nothing is left to
	// show.
	GameObject NoMailBoxReceiverButtons = GameObject.Find ("NoMailBoxReceiverButtons");
	if (NoMailBoxReceiverButtons != null) {
		NoMailBoxReceiverButtons.SetActive(false);
		Object.Destroy (NoMailBoxReceiverButtons);
	}



	int count_num = 0;
	for (count_num = 0; count_num < receiveFriendsPowerCount; count_num++) {
		
		//   search ID in MyReceivePowerFriendsList
		if (Singleton<Avatar>.instance().MyReceivePowerFriendsList.Contains(Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count_num]["ID"].ToString())) continue;


		// Entries already recorded were skipped just above, so each ID gets one button and
		// repeated calls add only new entries.
		GameObject Button_FriendsPower = (GameObject) Object.Instantiate (Resources.Load ("Prefabs/UI/Button_FriendList003"));
		Button_FriendsPower.transform.parent = gameObject.transform;
		// The ID in the name is what the cleanup pass above uses to find this button on a later
		// call.
		Button_FriendsPower.name = "Button_FriendList_" + Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count_num]["ID"].ToString();
		// y uses the mailbox index, so skipped entries leave gaps until the grid repositions.
		Button_FriendsPower.transform.localPosition = new Vector3 (0, keepD + (count_num * -buttonHeight), -300);
		Button_FriendsPower.transform.localScale = new Vector3 (1, 1, 1);
		MailBoxButton_itemsList.Add (Button_FriendsPower);

		PowerFriendsButton thisButton = Button_FriendsPower.GetComponent <PowerFriendsButton>();
		// count_num is the entry's index in MailBox_ReceiveFriendPowerList.
		thisButton.GivePowerFriendsButtonInfo(count_num, Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count_num]["ID"].ToString() );
		
		//   update MyReceivePowerFriendsList
		Singleton<Avatar>.instance().MyReceivePowerFriendsList.Add( Singleton<Avatar>.instance().MailBox_ReceiveFriendPowerList[count_num]["ID"].ToString() );

	}


	// Data IDs no longer in the mailbox are dropped with their buttons, as the gifts are above.
	for (int d = Singleton<Avatar>.instance().SendDataList.Count - 1; d >= 0; d--) {
		// The loop walks backward so that RemoveAt(d) drops the current entry without shifting the
		// ones still to be checked.
		string dataID = Singleton<Avatar>.instance().SendDataList[d];
		// Data entries use the key "id", while gift entries use "ID".
		if (Singleton<Avatar>.instance().MailBox_SendDataList.Exists(data => data["id"].ToString() == dataID)) continue;
		GameObject staleData = GameObject.Find("Button_DataSend_" + dataID);
		if (staleData != null) { staleData.SetActive(false); Object.Destroy(staleData); }
		Singleton<Avatar>.instance().SendDataList.RemoveAt(d);
	}

	// Create Data Send BTN
	for (int k = 0, totalCount = Singleton<Avatar>.instance().MailBox_SendDataList.Count; k < totalCount; k ++) {

		// totally no repeat data though user recover apple setting
		if (Singleton<Avatar>.instance().SendDataList.Contains( Singleton<Avatar>.instance().MailBox_SendDataList[k]["id"].ToString() )) continue;
		// Each id is added to SendDataList right after its button is made, so a repeated id later
		// in the mailbox list is skipped as well.
		GameObject Button_SendData = (GameObject)Object.Instantiate(Resources.Load("Prefabs/UI/Button_DataSend001"));

		Button_SendData.transform.parent = gameObject.transform;
		Button_SendData.name = "Button_DataSend_" + Singleton<Avatar>.instance().MailBox_SendDataList[k]["id"].ToString();
		// count_num here equals the gift list size, so data rows start below every gift slot; 3
		// gifts with keepD 0 put data entry 0 at y -348.
		Button_SendData.transform.localPosition = new Vector3(0, keepD + ((count_num + k) * -buttonHeight), -300);
		Button_SendData.transform.localScale = new Vector3(1, 1, 1);

		// Title and Message
		SendDataButton thisButton = Button_SendData.GetComponent<SendDataButton>();
		// k is the entry's index in MailBox_SendDataList.
		thisButton.GiveSendDataButtonInfo(k, Singleton<Avatar>.instance().MailBox_SendDataList[k]["id"].ToString() );

		// update SendDataList
		Singleton<Avatar>.instance().SendDataList.Add (Singleton<Avatar>.instance().MailBox_SendDataList[k]["id"].ToString());
	}
	
	// create buttons
	if ((Singleton<Avatar>.instance().MyReceivePowerFriendsList.Count + Singleton<Avatar>.instance().SendDataList.Count) <= 0) {
		
			// The test counts every recorded ID, not only the ones added in this call, so the
			// placeholder shows only when nothing is on display.
			GameObject AskPower_view = GameObject.Find("AskPower_view");
			
			//show single showing image
			GameObject NoMailBoxReceiverButtons2 = GameObject.Find("NoMailBoxReceiverButtons");
			if (NoMailBoxReceiverButtons2 == null) {
				GameObject Noshowing = (GameObject) Object.Instantiate (Resources.Load ("Prefabs/UI/NoMailBoxReceiverButtons"));
				Noshowing.name = "NoMailBoxReceiverButtons";
				Noshowing.transform.parent = AskPower_view.transform;
				Noshowing.transform.localPosition = new Vector3(0, -30, -100);
				Noshowing.transform.localScale = new Vector3(50, 50, 1);
			} else {
				NoMailBoxReceiverButtons2.transform.localPosition = new Vector3(0, -30, -100);
			}
	} else {
		
		
		// Repositioning lets the grid lay out the rows, closing the gaps left by skipped entries.
		UIGrid buttonGrid = gameObject.GetComponent <UIGrid>();
		buttonGrid.Reposition();
	}
	
	
}	// End of public void CreateMail()	
	
	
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
	
	
}	// Class End
