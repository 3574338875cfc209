/*
 * Shows the "Panel_STOP" pause panel. Paush_Game is triggered by a press on this object, by
 * holding Escape, or by the application pause and focus messages. It refuses when the panel is
 * already shown, when time is stopped, when the music countdown reads "00:00" or "00:01", or when
 * a "Panel_close" object is active. Otherwise it plays a click sound, shows the panel, sets the
 * Avatar pause flag and pauses the music. Awake also swaps label fonts and hides the panel.
 */
using UnityEngine;

public class GamePause : MonoBehaviour {

    private bool paused = false;
    private GameObject Stop_Panel;

    void Awake ()
    {
        GameObject[] lbl_cht = GameObject.FindGameObjectsWithTag("Label_Cht");
        GameObject[] lbl_eng = GameObject.FindGameObjectsWithTag("Label_Eng");

        foreach(GameObject i in lbl_cht)
        {
            // Both tag groups get the same font asset, loaded once per label.
            i.GetComponent<UILabel>().font = (Resources.Load("Font/MyDynamicFont_CHT") as GameObject).GetComponent<UIFont>();
        }

        foreach (GameObject i in lbl_eng)
        {
            i.GetComponent<UILabel>().font = (Resources.Load("Font/MyDynamicFont_CHT") as GameObject).GetComponent<UIFont>();
        }

        // The panel is found while still active and then hidden, so later Finds for it by name
        // return null.
        Stop_Panel = GameObject.Find("Panel_STOP");
        Stop_Panel.SetActive(false);
    }


    void Update()
    {
        // GetKey is true on every frame the key is held; repeated calls return early because the
        // panel is already active.
        if (Input.GetKey(KeyCode.Escape))
        {
            Paush_Game();
        }
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            Paush_Game();
        }
    }
    
    public void Paush_Game()
    {
        // The checks run in order, so an active panel or stopped time skips the two countdown
        // queries.
        if (Stop_Panel.activeSelf || Time.timeScale == 0f || MusicController.MusicMgr.MusicTimeReciprocal() == "00:00" || MusicController.MusicMgr.MusicTimeReciprocal() == "00:01") 
            return;

        if (GameObject.Find("Panel_close") != null)
            return;

        AudioController.AudioMgr.PlaySound("02_buttom");
        Stop_Panel.SetActive(true);
        Singleton<Avatar>.instance().IsPause = true;
        MusicController.MusicMgr.MusicPause();
    }

    void OnApplicationPause()
    {
        Paush_Game();
    }
    /// <summary>
    /// Pauses on each focus message, whether focus was gained or lost.
    /// </summary>
    void OnApplicationFocus()
    {
        Paush_Game();
    }
}                  
