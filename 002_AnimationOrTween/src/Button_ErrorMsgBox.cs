/*
 * Handles the click on the shared error dialog's button and acts on the code that ErrorMgr copied
 * into ErrorFlagSingleton.errorClickFlag. Zero or positive codes hide the dialog and run the
 * follow-up tied to that code. That follow-up may be a call through the AvatarInfoMgr found on
 * AvatarInfo_DDO, a loader retry, opening a purchase or store page, or quitting. A code of -1
 * means a web call failed: the name in methodName picks which WebServices call is sent again with
 * the session key and OTP held by Avatar, and an unlisted name logs out instead. Codes from -2 to
 * -999 log out, and anything lower quits the application.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using MiniJSON;
using System.Diagnostics;
using muse;

/// <summary>
/// Acts on errorClickFlag, which ErrorMgr fills from errorFlag when it shows the dialog. Before any
/// error the flag is still 0, so a click only hides the box.
/// </summary>
public class Button_ErrorMsgBox : MonoBehaviour {
	/// <summary>
	/// The dialog root to hide. If it is left null, the click still runs its action but hides
	/// nothing.
	/// </summary>
	public GameObject messageBox;

	void OnClick()
	{
		// Non-negative codes cover plain notices and actions confirmed by the user. The flag is
		// not reset in this branch, so it keeps its code until ErrorMgr copies a new one.
		if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag >=0)
		{
			if(messageBox!=null)
				messageBox.SetActive(false);
			// Code 20000 and the other empty branches (9 and 70) only hide the dialog. Codes
			// matched by no branch, such as 2 or 33, do the same.
			if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==20000)
			{
			}else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==4)
			{
				// Clears the song-choice flag, then asks AvatarInfoMgr for one more random stage
				// song.
				Singleton<Avatar>.instance().iChooseASongButton = false;
				GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
    			AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
				avatarInfoMgr.CBAddStageRandomMoreSong();
				// Setting errorFlag to 10000 puts ErrorMgr in its wait band. On the next frame it
				// shows this message with both buttons and the close box hidden, and that band
				// does not clear errorFlag, so the dialog stays until other code changes the flag.
				Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
				Singleton<ErrorFlagSingleton>.instance().errorFlag = 10000;
			}else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==9)
			{
			} else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==11)
			{
				// Codes 11 to 18 each forward to a single AvatarInfoMgr callback on the
				// AvatarInfo_DDO object.
				GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
				AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
    			avatarInfoMgr.CBInvitetFriend();
			} else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==12)
			{
				GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
				AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
				// Codes 12 and 13 share CBAuditFriend and differ only in the decision stored
				// first: 1 here, 0 for code 13.
				Singleton<Avatar>.instance().AuditFriend_Decision = 1;
    			avatarInfoMgr.CBAuditFriend();
			} else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==13)
			{
				GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
				AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
				Singleton<Avatar>.instance().AuditFriend_Decision = 0;
    			avatarInfoMgr.CBAuditFriend();
			} else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==14)
			{
				GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
				AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
    			avatarInfoMgr.CBReceiveFriendPower();
			} else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==15)
			{
				GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
				AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
    			avatarInfoMgr.CBSendFriendPower();
			} else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==16)
			{
				GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
				AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
    			avatarInfoMgr.CBAskFriendPower();
			} else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==17)
			{
				GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
				AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
    			avatarInfoMgr.CBDeleteSystemFriend();
			} else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==18)
			{
				GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
				AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
    			avatarInfoMgr.CBSendRankFriendPower();
			} else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==25)
			{
				// The power reward is requested only while today's invite count is below
				// INVITE_FB_TOGETPOWER, and each request raises the count by one. The push to the
				// friend, the stored flag and the button changes below run either way.
				if(Singleton<Avatar>.instance().TodayInviteFBFriendsTimes < Singleton<Avatar>.instance().INVITE_FB_TOGETPOWER)
				{
					GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
					AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
    				avatarInfoMgr.CBInviteFBFriendGetPower();
    				Singleton<Avatar>.instance().TodayInviteFBFriendsTimes++;
				}
    			FBCallMe.PushToFBID(Singleton<Avatar>.instance().strInviteFBFriendsID, string.Empty, string.Empty); 
				// The list entry is FBFriendsButtonIndex plus intCountOfInviteFBFriendsID; for
				// example 10 and 3 give entry 13. That entry's CanInvite becomes 0, and the whole
				// list is then saved as JSON under GetInviteFBFriendsData, so the change lasts
				// past a restart.
				Singleton<Avatar>.instance().MailBox_InviteMyFBFriends[Singleton<Avatar>.instance().FBFriendsButtonIndex+Singleton<Avatar>.instance().intCountOfInviteFBFriendsID]["CanInvite"] = 0;
    			var inviteFBFriendsData = Json.Serialize(Singleton<Avatar>.instance().MailBox_InviteMyFBFriends);
				PlayerPrefs.SetString("GetInviteFBFriendsData", inviteFBFriendsData);
				PlayerPrefs.Save();
			    // The button and its background are found by name with the same
			    // intCountOfInviteFBFriendsID suffix; a missing object is only logged and skipped.
			    GameObject Button_inviteFB_n = GameObject.Find("Button_inviteFB_"+Singleton<Avatar>.instance().intCountOfInviteFBFriendsID.ToString());
			    if (Button_inviteFB_n==null)
			    {
			      print("################################################# CreateFriendsButtonMgr : NO Button_inviteFB");
			    }
			    else
			    {
			    // Disabling the collider stops further clicks on that invite button.
			    BoxCollider collider = Button_inviteFB_n.GetComponent<BoxCollider>();
			    collider.enabled = false;
			    }
				
				GameObject Button_inviteFB_Background_n = GameObject.Find("Button_inviteFB_Background_"+Singleton<Avatar>.instance().intCountOfInviteFBFriendsID.ToString());
			    if (Button_inviteFB_Background_n==null)
			    {
			      print("################################################# CreateFriendsButtonMgr : NO Button_inviteFB_Background");
			    }
			    else
			    {
			    UISlicedSprite mySprite = Button_inviteFB_Background_n.GetComponent<UISlicedSprite>();
			    mySprite.spriteName = "UI_Button_33";
			    }
				
			} else if (Singleton<ErrorFlagSingleton>.instance().errorClickFlag==70) 
			{
			} else if (Singleton<ErrorFlagSingleton>.instance().errorClickFlag==150) 
			{
				Muse.importFacebookFriends();
			} else if (Singleton<ErrorFlagSingleton>.instance().errorClickFlag==5)
			{
				// Same steps as code 4, but it asks for new songs instead of one more. The 10000
				// flag again leaves a wait dialog with no buttons.
				Singleton<Avatar>.instance().iChooseASongButton = false;
				GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
    			AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
				avatarInfoMgr.CBWantNewSongs();
				Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
				Singleton<ErrorFlagSingleton>.instance().errorFlag = 10000;
			}else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==77)
			{
				// Kill ends the process at once, so Application.Quit is reached only if Kill
				// returns.
				Process.GetCurrentProcess().Kill();
				Application.Quit();
				
			} else if (Singleton<ErrorFlagSingleton>.instance().errorClickFlag==100) 
			{
				GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
    			AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
				avatarInfoMgr.CBAwardSendData();
			} else if (Singleton<ErrorFlagSingleton>.instance().errorClickFlag==6) 
			{
				// Code 6 only clears the song-choice flag.
				Singleton<Avatar>.instance().iChooseASongButton = false;
			} else if (Singleton<ErrorFlagSingleton>.instance().errorClickFlag==1001) 
			{
				Muse.openInAppPurchaseWeb();
			}else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==3)
			{
				GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
				// Skips the purchase call when AvatarInfo_DDO is not in the scene.
				if(avatarInfo!=null)
				{
	    			AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
					avatarInfoMgr.CBUseMoneyRestoreAllPower();
				}
		    } else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag==333)
			{
				GameObject LoadMenuScenes = GameObject.Find("LoadMenuScenes");
				LoadMenu loadMenu = LoadMenuScenes.GetComponent<LoadMenu>();
				// Creates the avatar with the name already held in Avatar, then marks the name as
				// created.
				loadMenu.CBCreateAvatar(Singleton<Avatar>.instance().name);
				Singleton<Avatar>.instance().CreateName = true;
			} else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag == 940)
			{
				// Codes 940 to 942 each call Retry on a loader found by object name: the asset
				// bundle loader, the sound asset loader, then the Torturial object.
				GameObject AssetBundleMgr = GameObject.Find("AssetBundleMgr");
				LoadAssetBundle assetBundle = AssetBundleMgr.GetComponent<LoadAssetBundle>();
				assetBundle.Retry();
			}else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag == 941)
			{
				GameObject LoadSoundAssetMgr = GameObject.Find("LoadSoundAssetMgr");
				LoadSoundAsset soundAsset = LoadSoundAssetMgr.GetComponent<LoadSoundAsset>();
				soundAsset.Retry();
			}else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag == 942)
			{
				GameObject TorturialObj = GameObject.Find("Torturial");
				TorturialControl  Torturial = TorturialObj.GetComponent<TorturialControl>();
				Torturial.Retry();
			}else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag == 85)
			{
				FBCallMe.ReGetNewFriends(); 
			}
			else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag == 201)
			{
				// Records openurl as 1 and saves it before handing the store page URL to the
				// platform.
				PlayerPrefs.SetInt("openurl",1);
				PlayerPrefs.Save();
				Application.OpenURL("market://details?id=com.dalverex.wedo9tap");
			}

		}
		else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag == -1)
		{
			// Resetting to 0 first means a later click with no new error takes the non-negative
			// branch and only hides the dialog, rather than repeating this retry.
			Singleton<ErrorFlagSingleton>.instance().errorClickFlag = 0;
			if(messageBox!=null)
				messageBox.SetActive(false);
			// The start asks for the profile and the stamina together and waits for both, so either
			// one's failure sends both again.
			if (Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBGetPlayerInfoAsyncEX")||Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBGetAndUpdatePlayerPowerAsyncEX")) 
			{
				WebServices.Instance.mGameService.CBGetPlayerInfoAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
				WebServices.Instance.mGameService.CBGetAndUpdatePlayerPowerAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBGetAppleVersionAsyncEX"))
			{
				WebServices.Instance.mGameService.CBGetAppleVersionAsyncEX(null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBGetPlayerFBAsyncEX"))
			{
				WebServices.Instance.mGameService.CBGetPlayerFBAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBSelectStageRandom3SongsAsyncEX"))
			{
				WebServices.Instance.mGameService.CBSelectStageRandom3SongsAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBSetFinalGameDataAsyncEX"))
			{
				// Resends the final stage result: the Score entry as JSON, StarLevel as text, and
				// the section and stage narrowed by Convert. Convert throws OverflowException if
				// NowSection is outside 0 to 255 or NowStage is outside the Int16 range.
				var json = MiniJSON.Json.Serialize(Singleton<Avatar>.instance().AvatarStageInfo["Score"]);
				WebServices.Instance.mGameService.CBSetFinalGameDataAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, Convert.ToByte(Singleton<Avatar>.instance().NowSection), Convert.ToInt16(Singleton<Avatar>.instance().NowStage), Singleton<Avatar>.instance().AvatarStageInfo["StarLevel"].ToString(), json, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBGetCanGivePowerFriendListAsyncEX"))
			{
				// Stamps the request time to the hour (yyMMddHH) in PlayerPrefs before asking
				// again. The random friend list below uses a day stamp (yyMMdd) instead.
				PlayerPrefs.SetString("GetCanGiveFDsPowerData_Time",System.DateTime.Now.ToString("yyMMddHH"));
					PlayerPrefs.Save();
				WebServices.Instance.mGameService.CBGetCanGivePowerFriendListAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, 0, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBGetStageFriendBillBoardListAsyncEX"))
			{
				WebServices.Instance.mGameService.CBGetStageFriendBillBoardListAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, Convert.ToByte(Singleton<Avatar>.instance().NowSection), Convert.ToInt16(Singleton<Avatar>.instance().NowStage), null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBPreparePlaySectionAgainAsyncEX"))
			{
				// Builds a Section/Stage object from the current position; section 2, stage 7
				// gives {"Section":2,"Stage":7}. The first-play request below sends the same
				// shape.
				Dictionary<string, int> dataDic = new Dictionary<string, int>();
				dataDic["Section"] = Singleton<Avatar>.instance().NowSection;
				dataDic["Stage"] = Singleton<Avatar>.instance().NowStage;
				string json = Json.Serialize(dataDic);
				WebServices.Instance.mGameService.CBPreparePlaySectionAgainAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, json, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBPreparePlaySectionAsyncEX"))
			{
				Dictionary<string, int> dataDic = new Dictionary<string, int>();
				dataDic["Section"] = Singleton<Avatar>.instance().NowSection;
				dataDic["Stage"] = Singleton<Avatar>.instance().NowStage;
				string json = Json.Serialize(dataDic);
				WebServices.Instance.mGameService.CBPreparePlaySectionAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, json, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBUseMoneyRestoreAllPowerAsyncEX"))
			{
				WebServices.Instance.mGameService.CBUseMoneyRestoreAllPowerAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBUpdatePlayerMoneyAsyncEX"))
			{
				WebServices.Instance.mGameService.CBUpdatePlayerMoneyAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBInviteFBFriendGetPowerAsyncEX"))
			{
				WebServices.Instance.mGameService.CBInviteFBFriendGetPowerAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, Singleton<Avatar>.instance().strInviteFBFriendsID, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBAddStageRandomMoreSongAsyncEX"))
			{
				WebServices.Instance.mGameService.CBAddStageRandomMoreSongAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBWantNewSongsAsyncEX"))
			{
				WebServices.Instance.mGameService.CBWantNewSongsAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBGiveFriendPowerAsyncEX"))
			{
				// The friend calls parse strActiveWithFriendID with int.Parse, which throws
				// FormatException if the string holds no integer.
				WebServices.Instance.mGameService.CBGiveFriendPowerAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, int.Parse(Singleton<Avatar>.instance().strActiveWithFriendID), null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBReceiveFriendPowerAsyncEX"))
			{
				WebServices.Instance.mGameService.CBReceiveFriendPowerAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, int.Parse(Singleton<Avatar>.instance().strActiveWithFriendID), null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBAddPendingFriendAsyncEX"))
			{
				WebServices.Instance.mGameService.CBAddPendingFriendAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, int.Parse(Singleton<Avatar>.instance().strActiveWithFriendID), null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBAwardSendDataAsyncEX"))
			{
				// Rebuilds the award request from the MailBox_SendDataList entry at indexSendData,
				// converting its id, ItemNo and ItemAmount to Int32.
				WebServices.Instance.mGameService.CBAwardSendDataAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP,  Convert.ToInt32(Singleton<Avatar>.instance().MailBox_SendDataList[Singleton<Avatar>.instance().indexSendData]["id"]),  Convert.ToInt32(Singleton<Avatar>.instance().MailBox_SendDataList[Singleton<Avatar>.instance().indexSendData]["ItemNo"]),  Convert.ToInt32(Singleton<Avatar>.instance().MailBox_SendDataList[Singleton<Avatar>.instance().indexSendData]["ItemAmount"]), null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBGetRandomFriendListAsyncEX"))
			{
				PlayerPrefs.SetString("GetTmpFDsData_Time",System.DateTime.Now.ToString("yyMMdd"));
					PlayerPrefs.Save();
				WebServices.Instance.mGameService.CBGetRandomFriendListAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBGetNonAPFriendListAsyncEX")||Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBGetPendingFriendListAsyncEX"))
			{
				WebServices.Instance.mGameService.CBGetNonAPFriendListAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
				WebServices.Instance.mGameService.CBGetPendingFriendListAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBDeleteGameFriendPairAsyncEX"))
			{
				WebServices.Instance.mGameService.CBDeleteGameFriendPairAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, int.Parse(Singleton<Avatar>.instance().strActiveWithFriendID), null);
			} else if(Singleton<ErrorFlagSingleton>.instance().methodName.Equals("CBAuditFriendAsyncEX"))
			{
				WebServices.Instance.mGameService.CBAuditFriendAsyncEX(Singleton<Avatar>.instance().strSessionKey, Singleton<Avatar>.instance().strOTP, int.Parse(Singleton<Avatar>.instance().strActiveWithFriendID), Singleton<Avatar>.instance().AuditFriend_Decision, null);
			} else 
			{
				// A methodName not listed above ends in a logout instead of a retry.
				PreGameLogout();
			}
			
		}
		else if(Singleton<ErrorFlagSingleton>.instance().errorClickFlag < 0 && Singleton<ErrorFlagSingleton>.instance().errorClickFlag > -1000)
		{
			// Codes from -2 to -999 reset the flag, hide the box and log out.
			Singleton<ErrorFlagSingleton>.instance().errorClickFlag = 0;
			if(messageBox!=null)
				messageBox.SetActive(false);
			PreGameLogout();
		}
		else
		{
			// Codes of -1000 or below come from ErrorMgr's quit dialog and close the application.
			Application.Quit();
		}
	}
	/// <summary>
	/// Starts Muse.doLogout with a callback that takes no action on either SUCCESS or FAILURE.
	/// </summary>
	private void PreGameLogout() {
        Muse.doLogout(delegate(SimpleResult status, string error) {
            switch (status)
            {
                case SimpleResult.FAILURE:
                break;
                case SimpleResult.SUCCESS:
                break;
            }
        });
    }
}
