/*
 * A click on the play button plays a sound and restarts a particle effect. After 0.35 s, CloseUI
 * slides three panels upward, and right after that ClosePage tears down the friend-rank send
 * buttons and hides the play panel and background. Start caches the effect object, hidden until
 * clicked, and the colliders of two image buttons, which ClosePage re-enables. Every other object
 * is looked up by its scene name at the moment it is needed, so these names must match the scene.
 */
using UnityEngine;

public class Press_Play_Button : MonoBehaviour {

    private GameObject ButtonClick_wave1_yellow_03036 = null;
    private GameObject Child_UIUP = null;
    private TweenPosition Tween_Child_UIUP = null;
    private BoxCollider BoxCo_ImageButton_UI_Button_12;
    private BoxCollider BoxCo_ImageButton_UI_Button_13;
    private BoxCollider BoxCo_Select_Flower_Young_To_Left;
    private BoxCollider BoxCo_Select_Flower_Young_To_Right;
    private BoxCollider BoxCo_Select_To_Left;
    private BoxCollider BoxCo_Select_To_Right;

    // Use this for initialization
    void Start()
    {
        Child_UIUP = GameObject.Find("Child_UIUP");
        Tween_Child_UIUP = Child_UIUP.GetComponent<TweenPosition>();

        ButtonClick_wave1_yellow_03036 = GameObject.Find("ButtonClick_wave1_yellow_03036");
        if (ButtonClick_wave1_yellow_03036 == null)
        {
            print("################################################# ButtonClick_wave1_yellow_03036 : NO ButtonClick_wave1_yellow_03036");
        }
        // Hidden here so the effect only shows from a click until CloseUI hides it again.
        ButtonClick_wave1_yellow_03036.SetActive(false);

        BoxCo_ImageButton_UI_Button_12 = GameObject.Find("ImageButton_UI_Button_12").GetComponent<BoxCollider>();
        BoxCo_ImageButton_UI_Button_13 = GameObject.Find("ImageButton_UI_Button_13").GetComponent<BoxCollider>();
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void OnClick()
    {
        AudioController.AudioMgr.PlaySound("02_buttom");

        ButtonClick_wave1_yellow_03036.SetActive(true);
        ParticleSystem particle = ButtonClick_wave1_yellow_03036.GetComponent<ParticleSystem>();
        particle.Clear();
        particle.Play(true);

        // Cancelling first means repeated clicks restart the 0.35 s delay instead of queuing
        // several CloseUI calls.
        CancelInvoke("CloseUI");
        Invoke("CloseUI", 0.35f);
    }
    private void CloseUI()
    {
        GameObject ImageButton_StartPanel_AtBottom = GameObject.Find("ImageButton_StartPanel_AtBottom");
        if (ImageButton_StartPanel_AtBottom == null)
        {
            print("################################################# ButtonController : NO Panel_easy_UIGrid");
        }
        TweenPosition Tween_StartPanel_AtBottom = ImageButton_StartPanel_AtBottom.GetComponent<TweenPosition>();
        // Each panel slides from y 0 to y 1200 over 0.35 s; z stays fixed (-500 here, 0 for the
        // other two) so only the vertical position changes.
        Tween_StartPanel_AtBottom.from = new Vector3(0.0f, 0.0f, -500);
        Tween_StartPanel_AtBottom.to = new Vector3(0.0f, 1200.0f, -500);
        Tween_StartPanel_AtBottom.duration = 0.35f;
        Tween_StartPanel_AtBottom.Play(true);

        GameObject Panel_Rank_view = GameObject.Find("Panel_Rank_view");
        if (Panel_Rank_view == null)
        {
            print("################################################# ButtonController : NO Panel_easy_UIGrid");
        }
        TweenPosition Tween_Panel_Rank_view = Panel_Rank_view.GetComponent<TweenPosition>();
        Tween_Panel_Rank_view.from = new Vector3(0.0f, 0.0f, 0);
        Tween_Panel_Rank_view.to = new Vector3(0.0f, 1200.0f, 0);
        Tween_Panel_Rank_view.duration = 0.35f;
        Tween_Panel_Rank_view.Play(true);

        GameObject Panel_Friend_Rank_Title = GameObject.Find("Panel_Friend_Rank_Title");
        if (Panel_Friend_Rank_Title == null)
        {
            print("################################################# ButtonController : NO Panel_Friend_Rank");
        }
        TweenPosition Tween_Panel_Friend_Rank = Panel_Friend_Rank_Title.GetComponent<TweenPosition>();
        Tween_Panel_Friend_Rank.from = new Vector3(0.0f, 0.0f, 0);
        Tween_Panel_Friend_Rank.to = new Vector3(0.0f, 1200.0f, 0);
        Tween_Panel_Friend_Rank.duration = 0.35f;
        Tween_Panel_Friend_Rank.Play(true);


        ButtonClick_wave1_yellow_03036.SetActive(false);
        Invoke("ClosePage", 0.0f);
    }

    /// <summary>
    /// Left-pads a non-negative number with zeros to five digits to match the rank part of button
    /// names: 7 gives 00007, 123 gives 00123, and 12345 or more is left as is.
    /// </summary>
    private string UnionCountName(int num)
    {
        string intToString = null;
        if (num < 10)
            intToString = "0000" + num.ToString();
        else if (num < 100)
            intToString = "000" + num.ToString();
        else if (num < 1000)
            intToString = "00" + num.ToString();
        else if (num < 10000)
            intToString = "0" + num.ToString();
        else
            intToString = num.ToString();

        return intToString;

    }
    private void ClosePage()
    {
        // Each send button is found by the name Button_FriendsRank_SendPower_ followed by the
        // padded rank, an underscore and the ID, e.g. rank 3 and ID abc give
        // Button_FriendsRank_SendPower_00003_abc; the list is cleared only after every entry has
        // been handled.
        for (int i = 0; i < Singleton<Avatar>.instance().ThisStageFriendsRankList.Count; i++)
        {
            GameObject Button_FriendsRank_SendPower = GameObject.Find("Button_FriendsRank_SendPower_" + (UnionCountName(System.Convert.ToInt32(Singleton<Avatar>.instance().ThisStageFriendsRankList[i]["Rank"])) + "_" + Singleton<Avatar>.instance().ThisStageFriendsRankList[i]["ID"]));
            // Deactivating first hides the button at once, since Destroy only takes effect at the
            // end of the frame.
            Button_FriendsRank_SendPower.SetActive(false);
            Destroy(Button_FriendsRank_SendPower);
        }
        Singleton<Avatar>.instance().ThisStageFriendsRankList.Clear();

        // Re-enables the two image buttons' colliders cached in Start so they accept clicks again.
        BoxCo_ImageButton_UI_Button_13.enabled = true;
        BoxCo_ImageButton_UI_Button_12.enabled = true;

        GameObject Panel_easy_UIGrid = GameObject.Find("Panel_easy_UIGrid");
        if (Panel_easy_UIGrid == null)
        {
            print("################################################# ButtonController : NO Panel_easy_UIGrid");
        }
        CreateRandomButtonMgr randomButtonMgrFunction = Panel_easy_UIGrid.GetComponent<CreateRandomButtonMgr>();
        randomButtonMgrFunction.Panel_play.SetActive(false);
        GameObject Sprite_UI_BackGround_01 = GameObject.Find("Sprite_UI_BackGround_01");
        Sprite_UI_BackGround_01.SetActive(false);
    }
}
