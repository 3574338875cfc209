/*
 * Remembers a list index and id; on click it reads that entry's Source at click time, posts it as
 * the message with flag 100 and records the index as indexSendData.
 */
using UnityEngine;

public class SendDataButton_Receive : MonoBehaviour {
	
	string ID;
	int index;
	
	public void GetButtonID(int count,string AccNum){
		ID = AccNum;
		index = count;
	}
	
	void OnClick() {
		Singleton<ErrorFlagSingleton>.instance().errorMessage = Singleton<Avatar>.instance().MailBox_SendDataList[index]["Source"].ToString();
		Singleton<ErrorFlagSingleton>.instance().errorFlag = 100;
		Singleton<Avatar>.instance().indexSendData = index;
	}
}
