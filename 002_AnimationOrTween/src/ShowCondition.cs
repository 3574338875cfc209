/*
 * Shows the current song's name, singer and BPM in three labels, read from the shared Avatar
 * state.
 */
using UnityEngine;

public class ShowCondition : MonoBehaviour {
    private string BPM;
	// Use this for initialization
	void Awake () {
        // The cast truncates, so a BPM of 127.9 is shown as "127".
        BPM = ((int)Singleton<Avatar>.instance().NowSongBPM).ToString();
	}

    void Start()
    {
        ShowMusicInfo();
    }

    private void ShowMusicInfo()
    {
        GameObject.Find("Label_condition1").GetComponent<UILabel>().text = Singleton<Avatar>.instance().NowPlayingStage_InfoDict["SongName"].ToString();
        GameObject.Find("Label_condition2").GetComponent<UILabel>().text = Singleton<Avatar>.instance().NowPlayingStage_InfoDict["Singer"].ToString();
        GameObject.Find("Label_condition3").GetComponent<UILabel>().text = BPM;
    }
}
