/*
 * Plays the track named cw plus the current song serial number, then destroys the Panel_open
 * object.
 */
using UnityEngine;

public class PlayMusic : MonoBehaviour {
	// Use this for initialization
    public PlayMusic()
    {
    
    }

    public void StartPlayMusic()
    {
        MusicController.MusicMgr.PlayMusic("cw" + Avatar.instance().NowSongSerialNum, false, 0f, 0ul);
        Destroy(GameObject.Find("Panel_open"));
          
    }
}
