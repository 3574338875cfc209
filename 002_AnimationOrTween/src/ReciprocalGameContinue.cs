/*
 * Resumes a paused game: if the shared Avatar state is paused, it clears the flag, plays the
 * music, sets Time.timeScale back to 1 and destroys its own object; otherwise it does nothing.
 */
using UnityEngine;

/// <summary>
/// 遊戲中按下灰色按鈕返回遊戲.
/// </summary>
public class ReciprocalGameContinue : MonoBehaviour {


	
    void Start () {

	}
	void Update () {
	
	}

    /// <summary>
    /// ContinueGame: 按鈕註冊(繼續遊戲).
    /// </summary>
    public void ContinueGame()
    {
        if (Singleton<Avatar>.instance().IsPause)
        {
            Singleton<Avatar>.instance().IsPause = false;
            MusicController.MusicMgr.MusicPlay();
            Time.timeScale = 1;
            Destroy(this.gameObject);
        }
    }

}
