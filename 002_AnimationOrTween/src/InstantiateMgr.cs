/*
 * The first time any instance wakes, it instantiates the shared startup prefabs: audio, avatar
 * info, face loader, stage info, error manager, loading UI and sound assets.
 */
using UnityEngine;

public class InstantiateMgr : MonoBehaviour {

    void Awake()
    {
        if (NeedCreate)
        {
            // This is the only copy that keeps Unity's "(Clone)" suffix; the others are renamed to
            // the names that other code looks up.
            GameObject AudioObject = (GameObject)Instantiate(Resources.Load("Init_Prefabs/AudioObject"));
            GameObject AvatarInfo = (GameObject)Instantiate(Resources.Load("Init_Prefabs/AvatarInfo_DDO"));
            AvatarInfo.name = "AvatarInfo_DDO";

            GameObject FaceLoader = (GameObject)Instantiate(Resources.Load("Init_Prefabs/FaceLoader"));
            FaceLoader.name = "FaceLoader";

            GameObject StageInfoMgr = (GameObject)Instantiate(Resources.Load("Init_Prefabs/StageInfo_DDO"));
            StageInfoMgr.name = "StageInfo_DDO";

            GameObject ErrorMgr = (GameObject)Instantiate(Resources.Load("Init_Prefabs/ErrorMgr"));
            ErrorMgr.name = "ErrorMgr";

            GameObject UI_LoadingAndWaiting = (GameObject)Instantiate(Resources.Load("Init_Prefabs/UI_LoadingAndWaiting"));
            UI_LoadingAndWaiting.name = "UI_LoadingAndWaiting";


            GameObject sound = (GameObject)Instantiate(Resources.Load("Init_Prefabs/SoundAsset"));
            sound.name = "LoadSoundAssetMgr";

            NeedCreate = false;
        }

    }

    // Update is called once per frame
    void Update()
    {


    }
    /// <summary>
    /// Because this is static, it stays false for the rest of the run after the first Awake, so
    /// later instances create nothing, whether or not the objects still exist.
    /// </summary>
    static bool NeedCreate = true;
}
