using UnityEngine;

/// <summary>
/// Fills one gift-item row: source label, deadline label and claim button.
/// </summary>
public class SendDataButton : MonoBehaviour {
	
	GameObject Button_ReceiveData;
	string SendData = string.Empty;
	bool isCanSend;
	// Use this for initialization
	void Start () {
		
	}
	
	public void GiveSendDataButtonInfo(int count, string ID) {
		
		SendData = ID;
		
		GameObject Panel_FriendsMain_tmp = GameObject.Find ("Label_SourceName");
		if(Panel_FriendsMain_tmp == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Label_FriendName");
		}
		Panel_FriendsMain_tmp.name = "Label_SendDataSource_" + Singleton<Avatar>.instance().MailBox_SendDataList[count]["id"].ToString();
		UILabel Label_PowerPlus = Panel_FriendsMain_tmp.GetComponent<UILabel>();
		
		// Sources longer than 8 characters are cut to 8 plus "...", e.g. a 12-character source
		// shows its first 8.
		if(Singleton<Avatar>.instance().MailBox_SendDataList[count]["Source"].ToString().Length > 8)
			Label_PowerPlus.text = Singleton<Avatar>.instance().MailBox_SendDataList[count]["Source"].ToString().Remove(8) + "...";
		else
			Label_PowerPlus.text = Singleton<Avatar>.instance().MailBox_SendDataList[count]["Source"].ToString() ;
		
		GameObject Panel_FriendsMain_Dead = GameObject.Find ("Label_DeadLine");
		if(Panel_FriendsMain_Dead == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Label_DeadLine");
		}
		Panel_FriendsMain_Dead.name = "Label_DeadLine_" + Singleton<Avatar>.instance().MailBox_SendDataList[count]["id"].ToString();
		UILabel Label_PowerPlus_Dead = Panel_FriendsMain_Dead.GetComponent<UILabel>();
		Label_PowerPlus_Dead.text = "期限 : " + Singleton<Avatar>.instance().MailBox_SendDataList[count]["Deadline"].ToString() ;
		
		//=============
		Button_ReceiveData = GameObject.Find ("Button_ReceiveData");
		if(Button_ReceiveData == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Button_ReceiveData");
		}
		
		Button_ReceiveData.name = "Button_ReceiveData_" + Singleton<Avatar>.instance().MailBox_SendDataList[count]["id"].ToString();
		SendDataButton_Receive Button_ReceiveData_Control = Button_ReceiveData.GetComponent<SendDataButton_Receive>();
		// The claim button gets the list position as well as the id; the position must stay valid
		// until clicked.
		Button_ReceiveData_Control.GetButtonID(count,Singleton<Avatar>.instance().MailBox_SendDataList[count]["id"].ToString());
	}
}
