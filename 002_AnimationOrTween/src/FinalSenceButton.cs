/*
 * Handles the results-screen buttons. The exit button requests the stage friend billboard list
 * through AvatarInfoMgr and plays a click effect. CreateFinalScenesBillBoard replaces the result
 * controls with the billboard panel.
 */
using UnityEngine;

public class FinalSenceButton : MonoBehaviour {

    ParticleSystem Exit_Particle;
    GameObject Exit_Effect_Object;

    ParticleSystem Share_Particle;
    GameObject Share_Effect_Object;

    GameObject BillBoard;

    void Awake()
    {
        // The effect objects and the billboard panel are found while active and then hidden.
        // GameObject.Find skips inactive objects, so these cached fields are the only later way to
        // reach them, and Panel_BillBoard must be active when the scene loads.
        Exit_Effect_Object = GameObject.Find("ButtonClick_Exit");
        if (Exit_Effect_Object != null)
        {
            Exit_Particle = Exit_Effect_Object.GetComponent<ParticleSystem>();
            Exit_Effect_Object.SetActive(false);
        }

        Share_Effect_Object = GameObject.Find("ButtonClick_Share");
        if (Share_Effect_Object != null)
        {
            Share_Particle = Share_Effect_Object.GetComponent<ParticleSystem>();
            Share_Effect_Object.SetActive(false);
        }

        BillBoard = GameObject.Find("Panel_BillBoard");
        BillBoard.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
	
	    
	}

    public void ShowExitParticle()
    {
        // Sets the shared message and flag 10000 on ErrorFlagSingleton before sending the request;
        // Press_BillBoard sets the same pair after its request.
        Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
        Singleton<ErrorFlagSingleton>.instance().errorFlag = 10000;

        GameObject AvatarInfo = GameObject.Find("AvatarInfo_DDO");
        AvatarInfoMgr info_mgr = AvatarInfo.GetComponent<AvatarInfoMgr>();
        info_mgr.CBGetStageFriendBillBoardList();

		AudioController.AudioMgr.PlaySound("02_buttom", false);

        Exit_Effect_Object.SetActive(true);
    }

    void Press_BillBoard()
    {
        GameObject AvatarInfo = GameObject.Find("AvatarInfo_DDO");
        AvatarInfoMgr info_mgr = AvatarInfo.GetComponent<AvatarInfoMgr>();
        info_mgr.CBGetStageFriendBillBoardList();

        Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
        Singleton<ErrorFlagSingleton>.instance().errorFlag = 10000;
    }

    public void CreateFinalScenesBillBoard()
    {
        GameObject.Find("Button_UI_Button_12").SetActive(false);
        GameObject.Find("Button_UI_Button_15").SetActive(false);

        Destroy(GameObject.Find("FinalScenesCtrl"));
        BillBoard.GetComponent<ShowBillBoard>().CreateBillBoard();
    }
}
