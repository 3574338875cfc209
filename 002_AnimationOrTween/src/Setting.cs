/*
 * Fills the settings panel from PlayerPrefs and the Avatar singleton, then writes user changes
 * back. Awake treats a missing First_Login key as the first run and stores defaults: both volumes
 * 0.5, Friend from CloseUnKnownFriend, and Vibrate. On later runs it loads the stored values into
 * the widgets. Update copies both slider values into PlayerPrefs each frame and sends a changed
 * music volume to MusicController. GetFriend and Setting_DontVibrate read their checkbox, store 1
 * or 0, and update other state.
 */
using UnityEngine;

public class Setting : MonoBehaviour
{
    /// <summary>
    /// Last value GetFriend stored: 1 when checked, 0 when not.
    /// </summary>
    int ischeck;
    GameObject Music_setting;
    GameObject Sound_setting;
    GameObject Friend_setting;
    GameObject Vibrate_setting;

    void Awake()
    {
        GameObject image_object = GameObject.Find("Texture_AD");
        UITexture Image = image_object.GetComponent<UITexture>();
        // MakePixelPerfect resizes the widget to its texture's own size.
        Image.MakePixelPerfect();

        // Found by name once here; the other methods use these references without looking them up
        // again.
        Music_setting = GameObject.Find("Setting_Music");
        Sound_setting = GameObject.Find("Setting_Sound");
        Friend_setting = GameObject.Find("Checkbox_Friend");
        Vibrate_setting = GameObject.Find("Checkbox_Vibrate");

        // Only the presence of the key matters; its value is never read.
        if (!PlayerPrefs.HasKey("First_Login"))
        {
            PlayerPrefs.SetInt("First_Login", 1);

            //init volume setting
            PlayerPrefs.SetFloat("Music_Volume", 0.5f);
            PlayerPrefs.SetFloat("Sound_Volume", 0.5f);

            //Init FriendInvite setting
            if (Singleton<Avatar>.instance().CloseUnKnownFriend == 0)
            {
                PlayerPrefs.SetInt("Friend", 0);
            }
            else if (Singleton<Avatar>.instance().CloseUnKnownFriend == 1)
            {
                PlayerPrefs.SetInt("Friend", 1);
            }

            // Vibrate can already exist on a first run, since it is checked apart from
            // First_Login. A stored 1 keeps vibration on, any other value turns it off, and a
            // missing key defaults to 1.
            if (PlayerPrefs.HasKey("Vibrate"))
            {
                if (PlayerPrefs.GetInt("Vibrate") == 1)
                {
                    Singleton<Avatar>.instance().Vibrate = 1;
                    Vibrate_setting.GetComponent<UICheckbox>().isChecked = true;
                    PlayerPrefs.SetInt("Vibrate", 1);
                }
                else
                {
                    Singleton<Avatar>.instance().Vibrate = 0;
                    Vibrate_setting.GetComponent<UICheckbox>().isChecked = false;
                    PlayerPrefs.SetInt("Vibrate", 0);
                }
            }
            else
            {
                Singleton<Avatar>.instance().Vibrate = 1; //init vibrate 1
                Vibrate_setting.GetComponent<UICheckbox>().isChecked = true;
                PlayerPrefs.SetInt("Vibrate", 1);
            }

            // Save writes the defaults to storage right away.
            PlayerPrefs.Save();

            // The checkboxes show the values just stored.
            Music_setting.GetComponent<UISlider>().sliderValue = 0.5f;
            Sound_setting.GetComponent<UISlider>().sliderValue = 0.5f;
            Friend_setting.GetComponent<UICheckbox>().isChecked = Singleton<Avatar>.instance().CloseUnKnownFriend == 1;
            Vibrate_setting.GetComponent<UICheckbox>().isChecked = PlayerPrefs.GetInt("Vibrate") == 1;
        }
        else
        {
            //load volume setting
            Music_setting.GetComponent<UISlider>().sliderValue = PlayerPrefs.GetFloat("Music_Volume");
            Sound_setting.GetComponent<UISlider>().sliderValue = PlayerPrefs.GetFloat("Sound_Volume");

            //load friend setting
            if (Singleton<Avatar>.instance().CloseUnKnownFriend == 0)
            {
                Friend_setting.GetComponent<UICheckbox>().isChecked = false;
            }
            else if (Singleton<Avatar>.instance().CloseUnKnownFriend == 1)
            {
                Friend_setting.GetComponent<UICheckbox>().isChecked = true;
            }

            // Same Vibrate rules as the first run, but each branch saves at once.
            if (PlayerPrefs.HasKey("Vibrate"))
            {
                if (PlayerPrefs.GetInt("Vibrate") == 1)
                {
                    Singleton<Avatar>.instance().Vibrate = 1;
                    Vibrate_setting.GetComponent<UICheckbox>().isChecked = true;
                    PlayerPrefs.SetInt("Vibrate", 1);
                    PlayerPrefs.Save();
                }
                else
                {
                    Singleton<Avatar>.instance().Vibrate = 0;
                    Vibrate_setting.GetComponent<UICheckbox>().isChecked = false;
                    PlayerPrefs.SetInt("Vibrate", 0);
                    PlayerPrefs.Save();
                }
            }
            else
            {
                Singleton<Avatar>.instance().Vibrate = 1; //init vibrate 1
                Vibrate_setting.GetComponent<UICheckbox>().isChecked = true;
                PlayerPrefs.SetInt("Vibrate", 1);
                PlayerPrefs.Save();
            }

        }
    }

    void Update()
    {
        if (gameObject.activeSelf)
        {
            // The old value is read before it is overwritten, so a change can be seen. For
            // example, stored 0.5 and the slider at 0.7 sends 0.7 to MusicController. Sound volume
            // is only stored.
            float now_music_volume = PlayerPrefs.GetFloat("Music_Volume");
            PlayerPrefs.SetFloat("Music_Volume", Music_setting.GetComponent<UISlider>().sliderValue);
            PlayerPrefs.SetFloat("Sound_Volume", Sound_setting.GetComponent<UISlider>().sliderValue);
            PlayerPrefs.Save();

            if (now_music_volume != PlayerPrefs.GetFloat("Music_Volume"))
            {
                MusicController.MusicMgr.getMusicVolume = PlayerPrefs.GetFloat("Music_Volume");
            }
        }

    }

    /// <summary>
    /// Button handler: stores the checkbox as Friend 1 or 0, saves, then passes the same value to
    /// AvatarInfoMgr on the object named AvatarInfo_DDO.
    /// </summary>
    public void GetFriend()
    {
        if (Friend_setting.GetComponent<UICheckbox>().isChecked == true)
        {
            ischeck = 1;
            PlayerPrefs.SetInt("Friend", ischeck);
        }
        else
        {
            ischeck = 0;
            PlayerPrefs.SetInt("Friend", ischeck);
        }

        PlayerPrefs.Save();
        GameObject AvatarInfo_DDO_manager = GameObject.Find("AvatarInfo_DDO");
        AvatarInfoMgr avatarInfoMgr = AvatarInfo_DDO_manager.GetComponent<AvatarInfoMgr>();
        avatarInfoMgr.CBNoAcceptInviteted(ischeck);
    }

    /// <summary>
    /// set UICheckbox status to PlayerPrefs
    /// </summary>
    public void Setting_DontVibrate()
    {
        // Checked turns vibration on, stored as 1, in both the Avatar singleton and PlayerPrefs.
        if (Vibrate_setting.GetComponent<UICheckbox>().isChecked == true)
        {
            Singleton<Avatar>.instance().Vibrate = 1;
            PlayerPrefs.SetInt("Vibrate", 1);
        }
        else
        {
            Singleton<Avatar>.instance().Vibrate = 0;
            PlayerPrefs.SetInt("Vibrate", 0);
        }
        PlayerPrefs.Save();
    }
}
