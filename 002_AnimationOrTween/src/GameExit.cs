/*
 * When pressed, leaves the stage. It restores the time scale, clears the pause and loaded flags,
 * zeroes the stage star level and score, and marks a return to the menu. It then asks
 * AvatarInfoMgr to send the final game data and sets a waiting message with error flag 10000
 * before clearing the per-stage data. OnDestroy forces a garbage collection and unloads unused
 * assets.
 */
using UnityEngine;

public class GameExit : MonoBehaviour {

	void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            AudioController.AudioMgr.PlaySound("02_buttom");

            // Restores normal time flow in case the game was left with time stopped.
            Time.timeScale = 1f;
            Singleton<Avatar>.instance().IsPause = false;
            LoadHitPoint.Load_Point.LoadedFlag = false;
            MusicController.MusicMgr.AudioReadyFalg = false;

            //離開遊戲要重置遊戲資訊
            Singleton<Avatar>.instance().AvatarStageInfo["StarLevel"] = 0;  //星星數
            Singleton<Avatar>.instance().AvatarStageInfo["Score"] = 0;  //分數      

            Singleton<Avatar>.instance().iamflag_ReturnToMenu = 1;

            // 緩衝
            GameObject avatarInfo = GameObject.Find("AvatarInfo_DDO");
            AvatarInfoMgr avatarInfoMgr = avatarInfo.GetComponent<AvatarInfoMgr>();
            avatarInfoMgr.CBSetFinalGameData();

            // The message and flag are set before the stage data below are cleared.
            Singleton<ErrorFlagSingleton>.instance().errorMessage = "\n網路通訊中，請稍候...";
            Singleton<ErrorFlagSingleton>.instance().errorFlag = 10000;

            Singleton<Avatar>.instance().PlayerStageInfo_New.Clear();   //初始化 : 關卡內資訊
            Singleton<Avatar>.instance().NowStage = -1;
            Singleton<Avatar>.instance().ThisStageFriendsRankList.Clear();
        }
    }

    void OnDestroy()
    {
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }
}
