/*
 * Fills one friend-rank row from entry count of the avatar's ThisStageFriendsRankList.
 * GiveSendFriendsPowerButtonInfo finds each of the row's parts by its generic scene-wide name,
 * then renames it with the friend's ID suffix. Renaming frees the generic name, so the next row's
 * call finds that row's own parts. It has to be called right after the row is instantiated, before
 * another row exists. It sets the name, score and rank labels, requests a face picture, passes the
 * IDs to the send button's script, and turns the send controls on or off from the entry's
 * CanGivePower and ID values.
 */
using UnityEngine;

public class SendFriendsPowerButton : MonoBehaviour {
    private GameObject Button_SendPower;
       
	void Start () {		
	}
		
	void Update () {		
	}

    string SendFriendsPowerAccNum = string.Empty;
    
    public void GiveSendFriendsPowerButtonInfo(int count, string ID) {
        // The ID parameter is stored here. The lookups below read the ID again from the list entry
        // at index count.
        SendFriendsPowerAccNum = ID;
        
        GameObject Texture_Button_SendPower = GameObject.Find("Texture_Button_SendPower");  
        if(Texture_Button_SendPower == null) {
            print("################################################# CreateFriendsButtonMgr : NO Texture_Button_SendPower");
        }
        // The new name is also the target name passed to FaceManager, which ties the picture
        // request to this row's texture.
        Texture_Button_SendPower.name = "Texture_Button_SendPower_" + Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString();
        
        // An FBID of "0" skips the picture request, and the texture keeps its prefab content.
        if(Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["FBID"].ToString() != "0") {
            FaceManager.instance.ShowFromFBID(Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["FBID"].ToString(), Texture_Button_SendPower.name);
        }
        
        GameObject Label_RankName = GameObject.Find("Label_RankName"); 
        if(Label_RankName == null) {
            print("################################################# CreateFriendsButtonMgr : NO Label_Score");
        } 
        Label_RankName.name = "Label_RankFriendsName_" + Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString(); 
        UILabel Label_RankName_UILabel = Label_RankName.GetComponent<UILabel>();
        Label_RankName_UILabel.text = Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["Name"].ToString();

        GameObject Label_Score = GameObject.Find("Label_RankScore"); 
        if(Label_Score == null) {
            print("################################################# CreateFriendsButtonMgr : NO Label_Score");
        } 
        Label_Score.name = "Label_RankScore_" + Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString(); 
        UILabel Label_Score_UILabel = Label_Score.GetComponent<UILabel>();
        Label_Score_UILabel.text = Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["Score"].ToString();

        GameObject Label_RankNum = GameObject.Find("Label_RankNum"); 
        if(Label_RankNum == null) {
            print("################################################# CreateFriendsButtonMgr : NO Label_RankNum");
        }
        Label_RankNum.name = "Label_RankNum_" + Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString(); 
        UILabel Label_RankNum_UILabel = Label_RankNum.GetComponent<UILabel>();
        // The stored rank is shown plus one, so a Rank of 0 is displayed as "1". int.Parse throws
        // if Rank is not an integer string.
        Label_RankNum_UILabel.text = (int.Parse(Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["Rank"].ToString()) + 1).ToString();
        
        GameObject Button_SendPower_Arrow = GameObject.Find("Button_SendPower_Arrow"); 
        if(Button_SendPower_Arrow == null) {
            print("################################################# CreateFriendsButtonMgr : NO Button_SendPower_Arrow");
        }                    
        Button_SendPower_Arrow.name = "Button_SendPower_Arrow_" + Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString();

        Button_SendPower = GameObject.Find("Button_SendPower"); 
        if(Button_SendPower == null) {
            print("################################################# CreateFriendsButtonMgr : NO Button_SendPower");
        }            
        Button_SendPower.name = "Button_SendPower_" + Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString();
        FriendsButton_SendRankFriendPower FriendsButton_SendPowerScript = Button_SendPower.GetComponent<FriendsButton_SendRankFriendPower>();
        // The send button's script gets the same account ID and FBID that its click later writes
        // into the avatar.
        FriendsButton_SendPowerScript.GetButtonID(Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString(), Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["FBID"].ToString());

        GameObject Button_SendPower_Background = GameObject.Find("Button_SendPower_Background"); 
        if(Button_SendPower_Background == null) {
            print("################################################# CreateFriendsButtonMgr : NO Button_SendPower_Background");
        }         
        Button_SendPower_Background.name = "Button_SendPower_Background_" + Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString();

        GameObject Sprite_Icon_Object_SendPower = GameObject.Find("Sprite_Icon_Object_SendPower01"); 
        if(Sprite_Icon_Object_SendPower == null) {
            print("################################################# CreateFriendsButtonMgr : NO Sprite_Icon_Object_SendPower01");
        }  
        Sprite_Icon_Object_SendPower.name = "Sprite_Icon_Object_SendPower01_" + Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString();

        // Only the row at index 0 gets the "UI_BaseMap_32" icon sprite. MakePixelPerfect resizes
        // the sprite to the new image.
        if(count == 0) {
            UISprite Sprite_Icon_Object_SendPower_UISprite = Sprite_Icon_Object_SendPower.GetComponent<UISprite>();
			Sprite_Icon_Object_SendPower_UISprite.spriteName = "UI_BaseMap_32";			
			Sprite_Icon_Object_SendPower_UISprite.MakePixelPerfect();
        }
        
        GameObject TiledSpecular_UI_Object_08Light_4 = GameObject.Find("TiledSpecular_UI_Object_08Light_4"); 
        if(TiledSpecular_UI_Object_08Light_4 == null) {
            print("################################################# CreateFriendsButtonMgr : NO TiledSpecular_UI_Object_08Light_4");
        }          
        TiledSpecular_UI_Object_08Light_4.name = "TiledSpecular_UI_Object_08Light_4_" + Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString();
        
        // When CanGivePower is "0", the button stays visible but its collider is off. Its arrow is
        // hidden and its background sprite is swapped, so it cannot be clicked.
        if(Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["CanGivePower"].ToString() == "0") {
            BoxCollider Button_SendPower_BoxCollider = Button_SendPower.GetComponent<BoxCollider>();
            Button_SendPower_BoxCollider.enabled = false;
            Button_SendPower_Arrow.SetActive(false);
            UISlicedSprite Button_SendPower_Background_UISlicedSprite = Button_SendPower_Background.GetComponent<UISlicedSprite>();
            Button_SendPower_Background_UISlicedSprite.spriteName = "UI_Button_28";        
        } 
        // The player's own row hides the send button and its background. The light object is kept
        // only on that row and is hidden on every other row.
        if(Singleton<Avatar>.instance().ThisStageFriendsRankList[count]["ID"].ToString() == Singleton<Avatar>.instance().AccNum.ToString()) {
            Button_SendPower.SetActive(false);
            Button_SendPower_Background.SetActive(false);
        } else {
            TiledSpecular_UI_Object_08Light_4.SetActive(false);
        }
    }
}
