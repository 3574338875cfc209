/*
 * Fills this grid with one send-power row per friend in the avatar's ThisStageFriendsRankList and
 * manages two tip labels. With no friends, the no-friend tip is shown and the few-friends tip is
 * removed. With 1 to 3 friends, the few-friends tip is created or moved below the last row. With
 * more than 3, the few-friends tip is removed. Each row's fields are filled by its
 * SendFriendsPowerButton right after it is created. The method always ends by posting message flag
 * 20000 to the error singleton.
 */
using UnityEngine;

public class CreateSendFriendsPowerButtonMgr : MonoBehaviour {
    private GameObject Label_Friend_Rank_NOFriend_Tip;
    public float keepD = -285f;
    public int buttonHeight = 130;
       
	void Start () {		
		// The no-friend tip is cached while it is still active, because Find cannot see it after
		// it has been hidden.
		Label_Friend_Rank_NOFriend_Tip = GameObject.Find("Label_Friend_Rank_NOFriend_Tip");
	}
    
    /// <summary>
    /// Pads to five digits: 7 gives "00007", 123 gives "00123", and 10000 or more is left as it is.
    /// For values from 0 to 99999, the text order of the names then matches the numeric order.
    /// </summary>
    private string UnionCountName(int num) {
	    string strCountScore = null;
		if(num < 10) { 
		    strCountScore = "0000"+num.ToString(); 
	    } else if(num < 100) { 
		    strCountScore = "000"+num.ToString(); 
	    } else if(num < 1000) { 
		    strCountScore = "00"+num.ToString(); 
	    } else if(num < 10000) { 
		    strCountScore = "0"+num.ToString(); 
	    } else {             
		    strCountScore = num.ToString();
		}	    
	    return strCountScore;
	}

	public void CreateStageFriendsButton()
    {          
       	int i = 0;
        int friends_amount = Singleton<Avatar>.instance().ThisStageFriendsRankList.Count;
        
        if(friends_amount <= 0) {
		    Label_Friend_Rank_NOFriend_Tip.SetActive(true);
		    
            GameObject Label_Friend_Rank_LessFriend_Tip = GameObject.Find("Label_Friend_Rank_LessFriend_Tip");  
            if(Label_Friend_Rank_LessFriend_Tip != null) {
                Label_Friend_Rank_LessFriend_Tip.SetActive(false);
                // Deactivating before Destroy removes the label from view and from GameObject.Find
                // at once, because Destroy only takes effect at the end of the frame.
                Destroy(Label_Friend_Rank_LessFriend_Tip);
            }
		} else {
            Label_Friend_Rank_NOFriend_Tip.SetActive(false);
            
            for (i=0; i<friends_amount; i++ ) {      
                GameObject StageFriendsButton = (GameObject)Instantiate((GameObject)Resources.Load("Prefabs/UI/Button_FriendsRank_SendPower")); 
                
                StageFriendsButton.transform.parent = gameObject.transform;
                // A row with Rank 3 is named "Button_FriendsRank_SendPower_00003_" followed by the
                // friend's ID.
                StageFriendsButton.name = "Button_FriendsRank_SendPower_" + UnionCountName(System.Convert.ToInt32(Singleton<Avatar>.instance().ThisStageFriendsRankList[i]["Rank"])) + "_" + Singleton<Avatar>.instance().ThisStageFriendsRankList[i]["ID"].ToString();
                // Row i sits at y = keepD - i * buttonHeight, so with the defaults row 2 is at
                // -285 - 260 = -545, at z = -300.
                StageFriendsButton.transform.localPosition = new Vector3(0, keepD + i*(-buttonHeight), -300);                
                StageFriendsButton.transform.localScale = new Vector3(1,1,1);
                
                SendFriendsPowerButton buttonscript = StageFriendsButton.GetComponent<SendFriendsPowerButton>();
                // Called immediately, while this row's children still carry their generic names,
                // so the button script's scene-wide Finds reach this row.
                buttonscript.GiveSendFriendsPowerButtonInfo(i, Singleton<Avatar>.instance().ThisStageFriendsRankList[i]["ID"].ToString());
            }
            
            UIGrid grid = gameObject.GetComponent<UIGrid>();
            grid.Reposition();
            
            // Only 1, 2 or 3 friends reach the height table below. Those counts map to y = -385,
            // -490 and -580.
            if(friends_amount <= 3) {
                GameObject Label_Friend_Rank_LessFriend_Tip = GameObject.Find("Label_Friend_Rank_LessFriend_Tip");   
                
                if(Label_Friend_Rank_LessFriend_Tip == null) {
                    GameObject LessFriend_Label = (GameObject)Instantiate((GameObject)Resources.Load("Prefabs/UI/Label_Friend_Rank_LessFriend_Tip"));
                    
                    LessFriend_Label.transform.parent = gameObject.transform;
                    
                    int less_friend_height = 0;
                    if(friends_amount == 1) {
                        less_friend_height = -385;
                    } else if(friends_amount == 2) {
                        less_friend_height = -490;
                    } else if(friends_amount == 3) {
                        less_friend_height = -580;
                    }
                    LessFriend_Label.transform.localPosition = new Vector3(0, less_friend_height, -300);                
                    LessFriend_Label.transform.localScale = new Vector3(50,50,1);
                    // Giving the new instance the fixed name lets later calls find it and only
                    // move it instead of creating another.
                    LessFriend_Label.name = "Label_Friend_Rank_LessFriend_Tip";
                } else {
                    int less_friend_height = 0;
                    if(friends_amount == 1) {
                        less_friend_height = -385;
                    } else if(friends_amount == 2) {
                        less_friend_height = -490;
                    } else if(friends_amount == 3) {
                        less_friend_height = -580;
                    }                    
                    Label_Friend_Rank_LessFriend_Tip.transform.localPosition = new Vector3(0, less_friend_height, -300);     
                }
            } else {
                GameObject Label_Friend_Rank_LessFriend_Tip = GameObject.Find("Label_Friend_Rank_LessFriend_Tip");  
                if(Label_Friend_Rank_LessFriend_Tip != null) {
                    Label_Friend_Rank_LessFriend_Tip.SetActive(false);
                    Destroy(Label_Friend_Rank_LessFriend_Tip);
                }
            }
        }
        
        // Set on every path, including the no-friend path.
        Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
        Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;          
    }    
}
