/*
 * Binds one row of the data mailbox to entry count of MailBox_SendDataList. It finds the source
 * label, deadline label and receive button by their plain prefab names, and renames each with the
 * entry's id so the next row's Find calls reach their own copies. It then fills the texts and
 * passes count and id to SendDataButton_Receive.
 */
using UnityEngine;

public class SendDataButton : MonoBehaviour {
	
	GameObject Button_ReceiveData;
	string SendData = string.Empty;
	bool isCanSend;
	// Use this for initialization
	void Start () {
		
	}
	
	public void GiveSendDataButtonInfo(int count, string ID) {
		
		SendData = ID;
		
		GameObject Label_SourceName = GameObject.Find ("Label_SourceName");
		if(Label_SourceName == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Label_FriendName");
		}
		Label_SourceName.name = "Label_SendDataSource_" + Singleton<Avatar>.instance().MailBox_SendDataList[count]["id"].ToString();
		UILabel Label_SourceName_text = Label_SourceName.GetComponent<UILabel>();
		
		// Sources longer than 8 characters are cut to their first 8 plus "...", e.g. a
		// 12-character source shows 8 characters and the dots; one of exactly 8 shows unchanged.
		if(Singleton<Avatar>.instance().MailBox_SendDataList[count]["Source"].ToString().Length > 8)
			Label_SourceName_text.text = Singleton<Avatar>.instance().MailBox_SendDataList[count]["Source"].ToString().Remove(8) + "...";
		else
			Label_SourceName_text.text = Singleton<Avatar>.instance().MailBox_SendDataList[count]["Source"].ToString() ;
		
		GameObject Label_DeadLine = GameObject.Find ("Label_DeadLine");
		if(Label_DeadLine == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Label_DeadLine");
		}
		Label_DeadLine.name = "Label_DeadLine_" + Singleton<Avatar>.instance().MailBox_SendDataList[count]["id"].ToString();
		UILabel Label_DeadLine_text = Label_DeadLine.GetComponent<UILabel>();
		Label_DeadLine_text.text = "期限 : " + Singleton<Avatar>.instance().MailBox_SendDataList[count]["Deadline"].ToString() ;
		
		//=============
		Button_ReceiveData = GameObject.Find ("Button_ReceiveData");
		if(Button_ReceiveData == null){
			MonoBehaviour.print("################################################# CreateFriendsButtonMgr : NO Button_ReceiveData");
		}
		
		Button_ReceiveData.name = "Button_ReceiveData_" + Singleton<Avatar>.instance().MailBox_SendDataList[count]["id"].ToString();
		SendDataButton_Receive Button_ReceiveData_Control = Button_ReceiveData.GetComponent<SendDataButton_Receive>();
		// The receive button keeps count as a list index, so it points at the right entry only
		// while MailBox_SendDataList keeps its order.
		Button_ReceiveData_Control.GetButtonID(count,Singleton<Avatar>.instance().MailBox_SendDataList[count]["id"].ToString());
	}
}
