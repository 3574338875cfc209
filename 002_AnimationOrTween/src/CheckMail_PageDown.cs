/*
 * Plays the button sound, then asks the linked CreateMailBoxReceiverButton for its next page.
 */
using UnityEngine;

public class CheckMail_PageDown : MonoBehaviour
{
	public CreateMailBoxReceiverButton		CreateMailBoxReceiverButton_MailBox_Grid;
	
	void Start ()
	{
		
	
	}
	
	void OnClick()
	{
		AudioController.AudioMgr.PlaySound("02_buttom");
		
		CreateMailBoxReceiverButton_MailBox_Grid.OnClickNextPage();
		
	}
}
