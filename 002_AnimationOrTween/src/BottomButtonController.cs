/*
 * Handles presses on the four bottom menu buttons. The same script sits on each button: Start
 * matches the object's own name to find and hide that button's particle effect, and OnPress
 * compares the name with the four name strings set in the inspector to choose an action. Each
 * action plays the click sound, resets HintScrollDownArrowFlag on the shared Avatar singleton,
 * calls a scene or data manager, and replays the button's particle. Presses are ignored while
 * Avatar.iChooseASongButton is set, and Start must run before any press because OnPress uses the
 * manager and tween found there.
 */
using UnityEngine;

public class BottomButtonController : MonoBehaviour {

    // 按鈕名稱
    public string Return_Button_Name;
    /// <summary>
    /// Only the particle that matches this object's own name is looked up in Start, so on any one
    /// instance the other three particle fields stay null.
    /// </summary>
    GameObject Button0_particle;

    public string Shop_Button_Name;
    GameObject Button1_particle;

    public string Friend_Button_Name;
    GameObject Button2_particle;

    public string Setting_Button_Name;
    GameObject Button3_particle;

    /// <summary>
    /// These are looked up again on every Return press rather than in Start, so they reflect
    /// whatever objects exist at press time.
    /// </summary>
    GameObject Panel_easy_UIGrid;
    CreateRandomButtonMgr CreateRandomButton;
    GameObject Diff_Panel_Main;
    TweenPosition AddTweenPos;

    GameObject Child_UIUP;
    /// <summary>
    /// The Return branch and MakeGTandBarMove both drive this tween, and
    /// ButtonController.Close_Button_Shining slides the same object out.
    /// </summary>
    TweenPosition Tween_Child_UIUP;    

    // 場景管理
    MenuSencesMgr SencesMgr;

    // Use this for initialization
    void Start () {
        SencesMgr = GameObject.Find("SencesMgr").GetComponent<MenuSencesMgr>();
        Child_UIUP = GameObject.Find("Child_UIUP");
        Tween_Child_UIUP = Child_UIUP.GetComponent<TweenPosition>();

        // Only an object tagged BottomButton with one of these four exact names gets a particle,
        // and each particle starts hidden until its button is pressed. A missing particle is only
        // logged.
        if (this.gameObject.tag == "BottomButton") {
            if (this.gameObject.name == "ImageButton_UI_Button_01") {
                Button0_particle = GameObject.Find("ButtomClick_purple");
                if (Button0_particle == null) {
                    print("################################################# ButtonController : NO " + this.gameObject.name);
                } else {
                    Button0_particle.SetActive(false);
                }
            } else if (this.gameObject.name == "ImageButton_UI_Button_02") {
                Button1_particle = GameObject.Find("ButtomClick_green");
                if (Button1_particle == null) {
                    print("################################################# ButtonController : NO " + this.gameObject.name);
                } else {
                    Button1_particle.SetActive(false);
                }
            } else if (this.gameObject.name == "ImageButton_UI_Button_03") {
                Button2_particle = GameObject.Find("ButtomClick_yellow");
                if (Button2_particle == null) {
                    print("################################################# ButtonController : NO " + this.gameObject.name);
                } else {
                    Button2_particle.SetActive(false);
                }
            } else if (this.gameObject.name == "ImageButton_UI_Button_04") {
				Button3_particle = GameObject.Find("ButtomClick_blue");
                if (Button3_particle == null) {
                    print("################################################# ButtonController : NO " + this.gameObject.name);
                } else {
                    Button3_particle.SetActive(false);
                }
            }
        }

    }

    private void InvokeLoadLevel() {
        Application.LoadLevel("sc006");
    }

    /// <summary>
    /// Finds the object by name on every call and restarts both its scale and alpha tweens from the
    /// beginning. The object must carry both a TweenScale and a TweenAlpha.
    /// </summary>
    void ShowTweenAndTweenAlpha(string name) {
        GameObject obj = GameObject.Find(name);
        TweenScale scale = obj.GetComponent<TweenScale>();
        TweenAlpha alpha = obj.GetComponent<TweenAlpha>();
        scale.Reset();
        alpha.Reset();
        scale.Play(true);
        alpha.Play(true);
    }

    void MakeGTandBarMove() {
        // With from and to both at the origin and no delay, playing the tween places Child_UIUP at
        // 0,0,0 at once instead of sliding it.
        Tween_Child_UIUP.from = new Vector3(0, 0, 0);
        Tween_Child_UIUP.to = new Vector3(0, 0, 0);
        Tween_Child_UIUP.delay = 0.0f;
        Tween_Child_UIUP.Play(true);
    }

    void CanPressOtherFunc() {
        Avatar.instance().iChooseAFuncButton = false;
    }

    /// <summary>
    /// NGUI sends OnPress(true) when the press starts and OnPress(false) when it is released, so
    /// each action runs once per press.
    /// </summary>
    void OnPress(bool isPressed)
    {
        if (isPressed && !Avatar.instance().iChooseASongButton)
        {
            AudioController.AudioMgr.PlaySound("02_buttom", false, 0, 0);
            Avatar.instance().HintScrollDownArrowFlag = 0;

            if (this.gameObject.name == Return_Button_Name)
            {
                // Slides Child_UIUP back from x = 1000 to the origin after 0.1 s. This undoes the
                // 0 to 1000 slide that ButtonController.Close_Button_Shining plays when a stage is
                // chosen.
                Tween_Child_UIUP.from = new Vector3(1000f, 0f, 0f);
                Tween_Child_UIUP.to = new Vector3(0, 0, 0);
                Tween_Child_UIUP.delay = 0.1f;
                Tween_Child_UIUP.Play(true);

                SencesMgr.ReturnMenuPage(1);
                Panel_easy_UIGrid = GameObject.Find("Panel_easy_UIGrid");
                if (Panel_easy_UIGrid == null) {
                    print("################################################# ButtonController : NO Panel_easy_UIGrid");
                } else {
                    CreateRandomButton = Panel_easy_UIGrid.GetComponent<CreateRandomButtonMgr>();
                    Diff_Panel_Main = GameObject.FindGameObjectWithTag("Diff_Panel_Main");

                    // Reuses the panel's TweenPosition, or adds one if it has none, then slides
                    // the panel from x = -800 to 0 in 0.1 s. Reset before Play makes it start
                    // again from the beginning even if it has already finished.
                    AddTweenPos = Diff_Panel_Main.GetComponent<TweenPosition>();
                    if (AddTweenPos == null)
                    {
                        AddTweenPos = Diff_Panel_Main.AddComponent<TweenPosition>();
                    }
                    AddTweenPos.duration = 0.1f;
                    AddTweenPos.from = new Vector3(-800f, 0, 0);
                    AddTweenPos.to = new Vector3(0, 0, 0);

                    AddTweenPos.Reset();
                    AddTweenPos.Play(true);

                    CreateRandomButton.CloseButton(0);
                    Avatar.instance().isMainHomePage = true;
                    
                    // Button0_particle is only set when this object is named
                    // ImageButton_UI_Button_01, so Return_Button_Name has to be that name for this
                    // step to find its particle.
                    Button0_particle.SetActive(true);
                    ParticleSystem Button0_particleEffect = Button0_particle.GetComponent<ParticleSystem>();
                    Button0_particleEffect.Clear();
                    Button0_particleEffect.Play(true);
                }                        
                Avatar.instance().HintScrollDownArrowFlag = 0;
            }
            else if (this.gameObject.name == Shop_Button_Name)
            {
                muse.Muse.openInAppPurchaseWeb();
                Button1_particle.SetActive(true);
                ParticleSystem Button1_particleEffect = Button1_particle.GetComponent<ParticleSystem>();
                Button1_particleEffect.Clear();
                Button1_particleEffect.Play(true);

                Avatar.instance().HintScrollDownArrowFlag = 0;
            }
            else if (this.gameObject.name == Friend_Button_Name)
            {
                Button2_particle.SetActive(true);
                ParticleSystem Button2_particleEffect = Button2_particle.GetComponent<ParticleSystem>();
                Button2_particleEffect.Clear();
                Button2_particleEffect.Play(true);

                // The mail check is started before the friend page opens, and the shared error
                // message, which reads "network communication in progress, please wait", is set
                // with flag 10000.
                GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
                AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
                avatarInfoMgr.CBCheckOutMail();
                ErrorFlagSingleton.instance().errorMessage = "\n網路通訊中，請稍候...";
                ErrorFlagSingleton.instance().errorFlag = 10000;

                SencesMgr.OpenFriendPage();
                Avatar.instance().HintScrollDownArrowFlag = 0;
            }
            else if (this.gameObject.name == Setting_Button_Name)
            {
                SencesMgr.OpneSettingPage();
                Button3_particle.SetActive(true);
                ParticleSystem Button3_particleEffect = Button3_particle.GetComponent<ParticleSystem>();
                Button3_particleEffect.Clear();
                Button3_particleEffect.Play(true);               
                
                Avatar.instance().HintScrollDownArrowFlag = 0;                
            }
        }
    }
}
