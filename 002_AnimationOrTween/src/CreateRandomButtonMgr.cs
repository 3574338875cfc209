/*
 * Builds and tracks the rows of a stage-choice list under this object's grid. CreateButtons waits
 * half a second and then adds one row per stage in the avatar's PlayerStageInfo_New.
 * CreateMoreButtons adds rows only for stages beyond AllBtnCount, and CreateWantNewButtons starts
 * the count again from zero. Each instantiated row has a generic "ButtonClick_ChoiceStage" child,
 * and that child is renamed with the row index at once, so the next GameObject.Find lands on the
 * new row's child. Rows are kept in groups in ButtonArray for OpenButton and CloseButton. The
 * shine objects are kept in ButtonParticleArray for CloseButtonShineing. Each build ends by
 * posting message flag 20000 to the error singleton.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreateRandomButtonMgr : MonoBehaviour {
    public GameObject Panel_play;
    public GameObject Panel_Start;
    /// <summary>
    /// Rows are placed at y = keepD - index * buttonHeight. With the defaults, row 0 is at 0 and
    /// row 2 is at -480.
    /// </summary>
    public float keepD = 0f;
	/// <summary>
	/// Counts the stage rows already created. The build loops resume from this value, so calling
	/// them again only adds stages that are new since the last call.
	/// </summary>
	private int AllBtnCount = 0;
	public int buttonHeight = 240;
	/// <summary>
	/// Each inner list is one group that OpenButton and CloseButton switch as a unit.
	/// CreateMoreButtons appends to group 0, so a group must already exist before it is called.
	/// </summary>
	private List<List<GameObject>> ButtonArray = new List<List<GameObject>>();
    private List<GameObject> ButtonParticleArray = new List<GameObject>();

	void Awake () {
            // Unloads assets left unreferenced by the previous scene before this one builds its
            // rows.
            Resources.UnloadUnusedAssets();
    }
	
	// Use this for initialization
	void Start () {	
    	MusicController.MusicMgr.PlayBackgroundMusic("17_Lobby_bg", true, 0f, ControllerMixintUnit.MusicLayer.Voice);
            	
		// The Find result replaces whatever was assigned in the Inspector. The panel must be
		// active at Start for Find to see it, and it is hidden straight afterwards.
		Panel_play = GameObject.Find("Panel_Play");
		if(Panel_play == null) {
		    print("################################################# ButtonController : NO Panel_play");
		}

		Panel_play.SetActive(false);
	}
		
    public void CreateButtons()
    {   	
        // The build runs by name through Invoke after 0.5 seconds rather than at once.
        Invoke("CreateButtonsAfterShineing", 0.5f);
    }
	
	public void CreateButtonsAfterShineing(){
	    List<GameObject> RandomButtonClassArray = new List<GameObject>();
	    
        // The extra-function row is only created when no object named "MoreFunction" exists.
        // Renaming the instance below makes later calls skip this block.
        GameObject want_new_btn = GameObject.Find("MoreFunction");
        if(want_new_btn == null) {
            GameObject RandomSong_AddMore = (GameObject)Instantiate((GameObject)Resources.Load("Prefabs/UI/MoreFunction")); 
    
            RandomSong_AddMore.transform.parent = gameObject.transform;
            RandomSong_AddMore.name = "MoreFunction";
            // keepD + -2*-buttonHeight works out to keepD + 2*buttonHeight. With the defaults that
            // is 480, above row 0.
            RandomSong_AddMore.transform.localPosition = new Vector3(0, keepD + -2*-buttonHeight, 0);                
            RandomSong_AddMore.transform.localScale = new Vector3(1,1,1);
            
			GameObject Label_Money_Button_item_003 = GameObject.Find("Label_Money_Button_item_003"); 
			UILabel Label_Money_Button_item_003_UILabel = Label_Money_Button_item_003.GetComponent<UILabel>();
			Label_Money_Button_item_003_UILabel.text = Singleton<Avatar>.instance().MONEY_WANT_NEW_SONGS.ToString();

	        GameObject ButtonClick_ChoiceStage_Button_item_003 = GameObject.Find("ButtonClick_ChoiceStage_Button_item_003");
	        if(ButtonClick_ChoiceStage_Button_item_003 == null) {
	            print("################################################# ButtonClick_ChoiceStage : NO ButtonClick_ChoiceStage");
	        }
	        // The two shine objects from the extra-function row are recorded so
	        // CloseButtonShineing can hide them with the stage rows' shines.
	        ButtonParticleArray.Add(ButtonClick_ChoiceStage_Button_item_003);

			GameObject Label_Money_Button_item_002 = GameObject.Find("Label_Money_Button_item_002"); 
			UILabel Label_Money_Button_item_002_UILabel = Label_Money_Button_item_002.GetComponent<UILabel>();
			Label_Money_Button_item_002_UILabel.text = Singleton<Avatar>.instance().RANDOM_SONG_NEED_POWER.ToString();

	        GameObject ButtonClick_ChoiceStage_Button_item_002 = GameObject.Find("ButtonClick_ChoiceStage_Button_item_002");
	        if(ButtonClick_ChoiceStage_Button_item_002 == null) {
	            print("################################################# ButtonClick_ChoiceStage : NO ButtonClick_ChoiceStage");
	        }
	        ButtonParticleArray.Add(ButtonClick_ChoiceStage_Button_item_002);

            RandomButtonClassArray.Add(RandomSong_AddMore);
            RandomSong_AddMore.SetActive(true);
        }

	    int Count_AllStage = Singleton<Avatar>.instance().PlayerStageInfo_New.Count;
		// With 3 stages and AllBtnCount at 0, this creates rows 0, 1 and 2, named
		// "Button_RandomSong_0" to "_2", and leaves AllBtnCount at 3.
		while(AllBtnCount < Count_AllStage)
        {           
            GameObject RandomButton = (GameObject)Instantiate((GameObject)Resources.Load("Prefabs/UI/Button_item_001")); 
            
            RandomButton.transform.parent = gameObject.transform;
            RandomButton.name = "Button_RandomSong_"+AllBtnCount.ToString();
            RandomButton.transform.localPosition = new Vector3(0, keepD + AllBtnCount*-buttonHeight, 0);                
            RandomButton.transform.localScale = new Vector3(1,1,1);

	        GameObject ButtonClick_ChoiceStage = GameObject.Find("ButtonClick_ChoiceStage");
	        if(ButtonClick_ChoiceStage == null) {
	            print("################################################# ButtonClick_ChoiceStage : NO ButtonClick_ChoiceStage");
	        }
	        // Renaming the found child means the next iteration's Find returns the next row's
	        // still-generic child instead of this one.
	        ButtonClick_ChoiceStage.name = "ButtonClick_ChoiceStage_" + AllBtnCount.ToString();
	        ButtonParticleArray.Add(ButtonClick_ChoiceStage);
            
            RandomButtonController RandomButtonScript = RandomButton.GetComponent<RandomButtonController>();
            // This build passes 0 as the second argument, while CreateMoreButtons and
            // CreateWantNewButtons pass 1.
            RandomButtonScript.SetBtnInfo(AllBtnCount, 0);

            RandomButtonClassArray.Add(RandomButton);
            RandomButton.SetActive(true);
            AllBtnCount++;
        }		        
        // A new group is appended on every call, even when the loop created nothing.
        ButtonArray.Add(RandomButtonClassArray);
        
        UIGrid grid = gameObject.GetComponent<UIGrid>();
        // The NGUI grid lays out its children again after the new rows are parented.
        grid.Reposition();
        
		GameObject TweenPanel_Diff = GameObject.FindGameObjectWithTag("Diff_Panel_Main");
	    // A new TweenPosition is added on each call. It moves the tagged panel to x = -800 over
	    // 0.1 seconds.
	    TweenPosition tweenPosition = TweenPanel_Diff.AddComponent<TweenPosition>();
		tweenPosition.duration = 0.1f;
		tweenPosition.to = new Vector3(-800, 0, 0);				

        GameObject UI_Button_01 = GameObject.Find("UI_Button_01"); 
        UISprite UI_Button_01_UISprite = UI_Button_01.GetComponent<UISprite>();
        UI_Button_01_UISprite.spriteName = "UI_Button_01";

        GameObject ImageButton_UI_Button_01 = GameObject.Find("ImageButton_UI_Button_01"); 
        
        UIImageButton ImageButton_UI_Button_01_UIImageButton = ImageButton_UI_Button_01.GetComponent<UIImageButton>();            
        ImageButton_UI_Button_01_UIImageButton.normalSprite = "UI_Button_01";
        ImageButton_UI_Button_01_UIImageButton.hoverSprite = "UI_Button_01";
        ImageButton_UI_Button_01_UIImageButton.pressedSprite = "UI_Button_01";

        BoxCollider ImageButton_UI_Button_01_BoxCollider = ImageButton_UI_Button_01.GetComponent<BoxCollider>();
        // Enables the button's collider so it can take clicks again after its sprites are set.
        ImageButton_UI_Button_01_BoxCollider.enabled = true;

        Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
        Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;        
    }
    
    public void CreateMoreButtons()
    { 	    
        // Starts from the current AllBtnCount, so only stages added since the last build get rows.
        int Count_AllStage = Singleton<Avatar>.instance().PlayerStageInfo_New.Count;
	    while(AllBtnCount < Count_AllStage)
        {   
            GameObject RandomButton = (GameObject)Instantiate((GameObject)Resources.Load("Prefabs/UI/Button_item_001")); 
            
            RandomButton.transform.parent = gameObject.transform;
            RandomButton.name = "Button_RandomSong_"+AllBtnCount.ToString();
            RandomButton.transform.localPosition = new Vector3(0, keepD + AllBtnCount*-buttonHeight, 0);                
            RandomButton.transform.localScale = new Vector3(1,1,1);

	        GameObject ButtonClick_ChoiceStage = GameObject.Find("ButtonClick_ChoiceStage");
	        if(ButtonClick_ChoiceStage == null) {
	            print("################################################# ButtonClick_ChoiceStage : NO ButtonClick_ChoiceStage");
	        }
	        ButtonClick_ChoiceStage.name = "ButtonClick_ChoiceStage_" + AllBtnCount.ToString();
	        ButtonParticleArray.Add(ButtonClick_ChoiceStage);
            
            RandomButtonController RandomButtonScript = RandomButton.GetComponent<RandomButtonController>();
            RandomButtonScript.SetBtnInfo(AllBtnCount, 1);
            
            // New rows join group 0 rather than forming a group of their own.
            ButtonArray[0].Add(RandomButton);
            RandomButton.SetActive(true);
		    AllBtnCount++;
        }		        

        UIGrid grid = gameObject.GetComponent<UIGrid>();
        grid.Reposition();
	    
        Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
        Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;
    }

    public void CreateWantNewButtons() {
        // Clears only the tracking lists; the row objects already in the scene are left as they
        // are.
        ButtonArray.Clear();
        ButtonParticleArray.Clear();
        
        List<GameObject> RandomButtonClassArray = new List<GameObject>();
	    
		// Both objects are found by name and added to the group as they are. If one is missing,
		// null goes into the group.
		GameObject AddMore_btn = GameObject.Find("Button_RandomSong_AddMoreSongs"); 
	    RandomButtonClassArray.Add(AddMore_btn);	    

		GameObject Want_new_btn = GameObject.Find("Button_RandomSong_WantNewSongs"); 
	    RandomButtonClassArray.Add(Want_new_btn);

        // Resetting the count makes the loop create and name rows from index 0 again.
        AllBtnCount = 0;
	    int Count_AllStage = Singleton<Avatar>.instance().PlayerStageInfo_New.Count;
	    while(AllBtnCount < Count_AllStage) {   
            GameObject RandomButton = (GameObject)Instantiate((GameObject)Resources.Load("Prefabs/UI/Button_item_001")); 
            
            RandomButton.transform.parent = gameObject.transform;
            RandomButton.name = "Button_RandomSong_"+AllBtnCount.ToString();
            RandomButton.transform.localPosition = new Vector3(0, keepD + AllBtnCount*-buttonHeight, 0);                
            RandomButton.transform.localScale = new Vector3(1,1,1);

	        GameObject ButtonClick_ChoiceStage = GameObject.Find("ButtonClick_ChoiceStage");
	        if(ButtonClick_ChoiceStage == null) {
	            print("################################################# ButtonClick_ChoiceStage : NO ButtonClick_ChoiceStage");
	        }
	        ButtonClick_ChoiceStage.name = "ButtonClick_ChoiceStage_" + AllBtnCount.ToString();
	        ButtonParticleArray.Add(ButtonClick_ChoiceStage);
            
            RandomButtonController RandomButtonScript = RandomButton.GetComponent<RandomButtonController>();
            RandomButtonScript.SetBtnInfo(AllBtnCount, 1);

            RandomButtonClassArray.Add(RandomButton);
            RandomButton.SetActive(true);
		    AllBtnCount++;
        }		        
        ButtonArray.Add(RandomButtonClassArray);

        UIGrid grid = gameObject.GetComponent<UIGrid>();
        grid.Reposition();
	    
        Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
        Singleton<ErrorFlagSingleton>.instance().errorFlag = 20000;	    
	}   
	    	
    public void OpenButton(int n) { 
        // n must be a valid group index; every object in that group is activated.
        int maxButton = ButtonArray[n].Count;
        
        for(int i = 0; i < maxButton; i++) {
            ButtonArray[n][i].SetActive(true);
        }
    }

    public void CloseButton(int m) 
    { 
        // An empty ButtonArray is skipped, but a non-empty one still needs m in range.
        if(ButtonArray.Count != 0) {
            int maxButton = ButtonArray[m].Count;
            
            for(int i = 0; i < maxButton; i++) {
                ButtonArray[m][i].SetActive(false);
            }
        }
    }

    public void CloseButtonShineing()
    { 
        // Deactivates every recorded shine, from the extra-function row and from each stage row.
        int maxButton = ButtonParticleArray.Count;
        
        for(int i = 0; i < maxButton; i++) {
            ButtonParticleArray[i].SetActive(false);
        }     
    }	
    
    void OnDestroy() {
        // Collecting managed garbage first drops managed references, so UnloadUnusedAssets can
        // free more assets that nothing references.
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }
}
