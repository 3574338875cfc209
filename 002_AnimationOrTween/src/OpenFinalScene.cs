/*
 * On Awake it asks the AvatarInfoMgr on AvatarInfo_DDO to set final game data; StartPlayScene
 * later starts the result display on FinalScenesCtrl and hides the Close object.
 */
using UnityEngine;

public class OpenFinalScene : MonoBehaviour {

    public GameObject Close;
	void Awake () {
        GameObject AvatarInfoMgrObj = GameObject.Find("AvatarInfo_DDO");
        AvatarInfoMgr avatarInfoMgr = AvatarInfoMgrObj.GetComponent<AvatarInfoMgr>();

        avatarInfoMgr.CBSetFinalGameData();
	}

    public void StartPlayScene()
    {

        GameObject CtrlObj = GameObject.Find("FinalScenesCtrl");
        FinalScenes CtrlObjFunction = CtrlObj.GetComponent<FinalScenes>();
        CtrlObjFunction.StrartShowResult();

        Close.SetActive(false);
    }
    void OnDestroy()
    {
        Close = null;
    }
}
