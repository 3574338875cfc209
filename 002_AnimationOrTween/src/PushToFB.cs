/*
 * Posts a score to Facebook from a button through a step machine that Update advances one case per
 * frame. PostFB (own wall post) and FeedFB (feed dialog to a chosen friend) only reset the
 * counters and set PostStep to 10. Update then logs out any session, logs in with email read
 * permission, waits for the session, asks for publish_actions, waits for it, and finally posts
 * according to operation. The two waits give up on the 3601st failing frame with an alert, and
 * PostStep 0 idles the machine. Message is static so the static completionHandler can show it.
 */
using UnityEngine;
using System.Collections.Generic;

public class PushToFB : MonoBehaviour
{
    private int PostStep = 0;
    private int HiScore = 0;
    private int LoginTrial = 0;
    private int PermissionTrail = 0;
    private static string SongName = "";
    private static string Message = "";
    private int operation = 0;
    private static string ToFBID = string.Empty;

    // Use this for initialization
    void Start()
    {
        PostStep = 0;
        HiScore = 0;
        LoginTrial = 0;
        PermissionTrail = 0;
        Message = string.Empty;
        SongName = string.Empty;
        operation = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (PostStep <= 0)
            return;

        switch (PostStep)
        {
            case 10:
                // An existing session is logged out before step 9 checks again, so the post
                // normally goes through a fresh login.
                if (FacebookAndroid.isSessionValid())
                {
                    FacebookAndroid.logout();
                }
                PostStep = 9;

                break;
            case 9:
                if (!FacebookAndroid.isSessionValid())
                {
                    FacebookAndroid.loginWithReadPermissions(new string[] { "email" });
                    LoginTrial = 0;
                    PostStep = 8;
                }
                else
                {
                    // If the session is still valid, login is skipped and step 7 asks for publish
                    // rights directly.
                    PostStep = 7;
                }

                break;
            case 8:
                if (!FacebookAndroid.isSessionValid())
                {
                    // Counts frames: 3600 is a minute at the 60 frames a second APLogin sets.
                    if (LoginTrial < 3600)
                    {
                        LoginTrial = LoginTrial + 1;
                    }
                    else
                    {
                        EtceteraAndroid.showAlert("貼文失敗", "請重試一次", "確定");
                        PostStep = 0;
                    }
                }
                else
                {
                    PostStep = 7;
                }

                break;
            // With no valid session, step 7 repeats every frame and has no frame limit.
            case 7:
                if (FacebookAndroid.isSessionValid())
                {
                    FacebookAndroid.reauthorizeWithPublishPermissions(new string[] { "publish_actions" }, FacebookSessionDefaultAudience.Friends);
                    PostStep = 6;
                }
                break;
            case 6:
                bool PublishGranted = false;

                // The granted permission list is checked every frame; PermissionTrail gives up on
                // the 3601st frame without publish_actions, the same as the login wait.
                List<object> perms = FacebookAndroid.getSessionPermissions();
                foreach (object e in perms)
                {
                    if (e.ToString() == "publish_actions")
                    {
                        PublishGranted = true;
                        PostStep = 5;
                        // This break leaves only the foreach; the switch still ends at the case's
                        // own break.
                        break;
                    }
                }

                if (!PublishGranted)
                {
                    PermissionTrail++;
                    if (PermissionTrail > 3600)
                    {
                        EtceteraAndroid.showAlert("貼文失敗", "請重試一次", "確定");
                        PostStep = 0;
                    }
                }

                break;
            case 5:
                // PostStep returns to 0 whether or not the session is valid or the post succeeds,
                // so each PostFB or FeedFB call posts at most once.
                if (FacebookAndroid.isSessionValid())
                {
                    switch (operation)
                    {
                        case 0:
                            // The wall-post text fills {0} with the song name and {1} with the
                            // score.
                            Message = string.Format("我在 唯舞獨尊9Tap 挑戰歌曲 {0} 獲得 {1} 分的最高榮耀，趕快跟我一起較量吧！！", SongName, HiScore);
                            Facebook.instance.postMessageWithLinkAndLinkToImage(Message,
                                    "http://www.game-portal.example/Games/Mobile/ninetap/index.aspx",
                                    "唯舞獨尊9Tap",
                                    "http://www.game-portal.example/graphics/games/images/meta_img/pic_ninetap.gif",
                                    "源自唯舞獨尊的『九宮模式』，在行動平台上以嶄新的玩法推出囉！精選High歌讓人欲罷不能，快來下載呦！",
                                    completionHandler);
                            break;
                        case 1:
                            // Feed dialog parameters: to is the friend's ID passed to FeedFB, and
                            // caption carries the song name and score.
                            Dictionary<string, string> postDictionary = new Dictionary<string, string>
								{
									{ "to", ToFBID },
									{ "link", "http://www.game-portal.example/Games/Mobile/ninetap/index.aspx" },
									{ "picture", "http://www.game-portal.example/graphics/games/images/meta_img/pic_ninetap.gif" },
									{ "name", "唯舞獨尊9Tap" },
									{ "description", string.Empty },
									{ "caption", string.Format("您的好友挑戰歌曲 {0} 獲得 {1} 高分，趕快與他再次較量，讓他知道您才是舞林高手！！", SongName, HiScore) },
									{ "frictionless", "1" }
								};
                            FacebookAndroid.showDialog("feed", postDictionary);
                            break;
                    }
                }
                PostStep = 0;

                break;
        }
    }

    /// <summary>
    /// Completion callback for the wall post only; a non-null error shows the failure alert,
    /// otherwise the alert shows the posted Message.
    /// </summary>
    static void completionHandler(string error, object result)
    {
        if (error != null)
            EtceteraAndroid.showAlert("貼文失敗", "請重試一次", "確定");
        else
            EtceteraAndroid.showAlert("已將此次成績訊息發佈至塗鴨牆", Message, "確定");
    }

    void PostFB(int Score, string Name = "")
    {
        PostStep = 10;
        HiScore = Score;
        SongName = Name;
        LoginTrial = 0;
        PermissionTrail = 0;
        operation = 0;
    }

    void FeedFB(int Score, string Name = "", string FBID = "")
    {
        PostStep = 10;
        HiScore = Score;
        SongName = Name;
        LoginTrial = 0;
        PermissionTrail = 0;
        operation = 1;
        ToFBID = FBID;
    }

    // Button callback
    void OnClick()
    {
        // What a click does depends on the object's name: Button_UI_Button_15 posts to the
        // player's own wall, and Button_inviteFB sends a feed to the friend selected on the
        // ShowBillBoard panel.
        if (gameObject.name == "Button_UI_Button_15")
        {
            PostFB(Singleton<Avatar>.instance().AvatarStageInfo["Score"], Singleton<Avatar>.instance().NowPlayingStage_InfoDict["SongName"].ToString());
        }
        else if (gameObject.name == "Button_inviteFB")
        {
            // An invite button whose background sprite is UI_Button_33 ignores the click.
            if (gameObject.transform.FindChild("Button_inviteFB_Background").GetComponent<UISlicedSprite>().spriteName == "UI_Button_33")
            {
                return;
            }

            string FBID = GameObject.Find("Panel_BillBoard").GetComponent<ShowBillBoard>().getSelectItemFBID(gameObject);
            FeedFB(Singleton<Avatar>.instance().AvatarStageInfo["Score"], Singleton<Avatar>.instance().NowPlayingStage_InfoDict["SongName"].ToString(),FBID);

        }
    }
}
