/*
 * Polls ErrorFlagSingleton every frame and turns errorFlag into the state of the shared error
 * dialog. The value's band sets the look: 0 does nothing, and 20000 and up hides the box. From
 * 10000 to 19999 it shows a message with no buttons, and from 1 to 9999 it shows one button
 * labelled by code. A value of -1 shows a retry prompt, -2 to -999 a relogin prompt, and lower
 * values a quit prompt. Each band that shows a button moves errorFlag into errorClickFlag and sets
 * errorFlag to 0, so the dialog is set up once per error.
 */
using UnityEngine;
using System;

public class ErrorMgr : MonoBehaviour {

	public UILabel	errorUILabel;
	public UILabel	buttonUILabel;
	public UILabel	buttonUILabel2;
	public GameObject button1;
	public GameObject button2;
	public GameObject messageBox;
	public GameObject Checkbox_X;
	private string tempUIstring= string.Empty;
	

	void Awake()
	{
		// Every object tagged Label_Cht gets the UIFont from the Font/MyDynamicFont_CHT prefab,
		// which is loaded once for each label.
		GameObject[] chtLabels = GameObject.FindGameObjectsWithTag("Label_Cht");
		foreach(GameObject label in chtLabels)
		{
			label.GetComponent<UILabel>().font = (Resources.Load("Font/MyDynamicFont_CHT")as GameObject).GetComponent<UIFont>();
		}
		// The dialog starts hidden until Update sees a non-zero errorFlag.
		messageBox.SetActive(false);
	}
	
	void Update()
	{
        if(ErrorFlagSingleton.instance().errorFlag==0)
		{
		}
		else if(ErrorFlagSingleton.instance().errorFlag>=20000)
		{
			// From 20000 up the box is hidden, but the label still takes the message. errorFlag is
			// not cleared here, so this repeats every frame.
			if(messageBox!=null)
			{
				messageBox.SetActive(false);
				if(errorUILabel!=null)
				{
					errorUILabel.text = ErrorFlagSingleton.instance().errorMessage;
				}
			}
		}
		else if(ErrorFlagSingleton.instance().errorFlag>=10000)
		{
			// In the wait band the buttons and close box are hidden and errorFlag stays set, so
			// the dialog cannot be dismissed until other code changes the flag.
			if(button1!=null)
			{
				button1.SetActive(false);
			}
			if(button2!=null)
			{
				button2.SetActive(false);
			}
			if(messageBox!=null)
			{
				messageBox.SetActive(true);
				if(errorUILabel!=null)
				{
					errorUILabel.text = ErrorFlagSingleton.instance().errorMessage;
				}
			}	
			 Checkbox_X.SetActive(false);				
		}else if(ErrorFlagSingleton.instance().errorFlag>0)
        {
			Checkbox_X.SetActive(true);
            // Copying the code and clearing errorFlag makes this run once; later frames see 0 and
            // leave the dialog as it is.
            ErrorFlagSingleton.instance().errorClickFlag = ErrorFlagSingleton.instance().errorFlag;
            ErrorFlagSingleton.instance().errorFlag = 0;
			if(button1!=null)
			{
				button1.SetActive(true);
			}
			if(button2!=null)
			{
				button2.SetActive(false);
			}
            if(messageBox!=null)
			{
				messageBox.SetActive(true);
				if(errorUILabel!=null)
				{
					errorUILabel.text = ErrorFlagSingleton.instance().errorMessage;
				}
				if(buttonUILabel!=null)
				{
					// Only the button text depends on the code, and codes without a case, such as
					// 7, get the default label.
					switch(ErrorFlagSingleton.instance().errorClickFlag)
					{
					case 2:
						buttonUILabel.text="確定";
						break;
					case 3:
						buttonUILabel.text="購買體力";
						break;
					case 4:
						buttonUILabel.text="增加一首歌";
						break;
					case 5:
						buttonUILabel.text="刷新歌曲";
						break;
					case 9:
						buttonUILabel.text="確定";
						break;
					case 11:
						buttonUILabel.text="確定";
						break;
					case 12:
						buttonUILabel.text="確定";
						break;
					case 13:
						buttonUILabel.text="確定";
						break;
					case 14:
						buttonUILabel.text="確定";
						break;
					case 15:
						buttonUILabel.text="確定";
						break;
					case 16:
						buttonUILabel.text="確定";
						break;
					case 17:
						buttonUILabel.text="確定";
						break;
					case 18:
						buttonUILabel.text="確定";
						break;
					case 25:
						buttonUILabel.text="確定";
						break;
					case 100:
						buttonUILabel.text="確定";
						break; 
					case 33:
						buttonUILabel.text="好";
						break;
					case 55:
						buttonUILabel.text="確定";
						break;
					case 66:
						buttonUILabel.text="確定";
						break;
					case 70:
						buttonUILabel.text="確定";
						break;
					case 77:
						buttonUILabel.text="確定離開";
						break;
					case 85:
						buttonUILabel.text="確定";
						break;
					case 150:
						buttonUILabel.text="匯入好友";
						break;
					case 333:
						buttonUILabel.text="好";
						break;
					case 1001:
						buttonUILabel.text="儲值";
						break;
					case 201:
						buttonUILabel.text="確定";
						break;
						
					default:
						buttonUILabel.text="確定";
						break;
					}
				}
			}
        }
		else if(ErrorFlagSingleton.instance().errorFlag==-1)
		{
			if(button1!=null)
			{
				button1.SetActive(true);
			}
			if(button2!=null)
			{
				button2.SetActive(false);
			}
			ErrorFlagSingleton.instance().errorClickFlag = ErrorFlagSingleton.instance().errorFlag;
           	ErrorFlagSingleton.instance().errorFlag = 0;
			// A failed CBSetFinalGameDataAsyncEX hides the close box, so the result can only be
			// retried; any other call shows it again.
			Checkbox_X.SetActive(true);
			if (ErrorFlagSingleton.instance().methodName.Equals("CBSetFinalGameDataAsyncEX")) 
		 	{
		 		Checkbox_X.SetActive(false);
		 	}
			// These three calls fail quietly: the code is still saved for the button, but no
			// dialog is shown.
			if (ErrorFlagSingleton.instance().methodName.Equals("CBGetSendDataListAsyncEX")||ErrorFlagSingleton.instance().methodName.Equals("CBGetReceivePowerFriendListAsyncEX")||ErrorFlagSingleton.instance().methodName.Equals("CBSetCloseUnknownFriendFlagAsyncEX"))
			{
			}else
			if(messageBox!=null)
			{
				messageBox.SetActive(true);
				if(errorUILabel!=null)
				{
					errorUILabel.text = "連線異常，請確認您的網路連線狀態正常後，再重新嘗試。";
				}
				if(buttonUILabel!=null)
				{
					buttonUILabel.text = "重新嘗試";
				}
				if(buttonUILabel2!=null)
				{
					buttonUILabel2.text = "稍後重試";
				}
			}
		}
		else if(ErrorFlagSingleton.instance().errorFlag<0 && ErrorFlagSingleton.instance().errorFlag>-1000)
        {
			
			if(button1!=null)
			{
				button1.SetActive(true);
			}
			if(button2!=null)
			{
				button2.SetActive(false);
			}
			// For -2 to -999 the close box is hidden, so the only way out is the relogin button,
			// which logs out.
			Checkbox_X.SetActive(false);
            ErrorFlagSingleton.instance().errorClickFlag = ErrorFlagSingleton.instance().errorFlag;
            ErrorFlagSingleton.instance().errorFlag = 0;
            if(messageBox!=null)
			{
				messageBox.SetActive(true);
				if(errorUILabel!=null)
				{
					errorUILabel.text = ErrorFlagSingleton.instance().errorMessage;
				}
				if(buttonUILabel!=null)
				{
					buttonUILabel.text = "重新登入";
				}
			}
		}
		else
		{
			if(button1!=null)
			{
				button1.SetActive(true);
			}
			if(button2!=null)
			{
				button2.SetActive(false);
			}
			// For -1000 and below the button quits the application, and Checkbox_X is left as it
			// was.
			ErrorFlagSingleton.instance().errorClickFlag = ErrorFlagSingleton.instance().errorFlag;
            ErrorFlagSingleton.instance().errorFlag = 0;
			if(messageBox!=null)
			{
				messageBox.SetActive(true);
				if(errorUILabel!=null)
				{
					errorUILabel.text = ErrorFlagSingleton.instance().errorMessage;
				}
				if(buttonUILabel!=null)
				{
					buttonUILabel.text = "離開遊戲";
				}
			}
		}
	}
}
