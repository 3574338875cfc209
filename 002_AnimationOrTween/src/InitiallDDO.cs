/*
 * Creates the AvatarInfo and StageInfo objects from prefabs when no object with the matching tag
 * exists. Each copy is renamed because Instantiate adds "(Clone)" to the name, and other code
 * finds AvatarInfo_DDO by name.
 */
using UnityEngine;

public class InitiallDDO : MonoBehaviour {

    void Awake()
    {
        GameObject AvatarInfo_DDO = GameObject.FindGameObjectWithTag("AvatarInfo_DDO");
        if (AvatarInfo_DDO == null)
        {
            GameObject AvatarInfo = (GameObject)Instantiate(Resources.Load("Init_Prefabs/AvatarInfo_DDO"));
            AvatarInfo.name = "AvatarInfo_DDO";
        }

        GameObject StageInfo_DDO = GameObject.FindGameObjectWithTag("StageInfo_DDO");
		if (StageInfo_DDO == null)
		{
			GameObject StageInfo = (GameObject)Instantiate(Resources.Load("Init_Prefabs/StageInfo_DDO"));
			StageInfo.name = "StageInfo_DDO";
		}
    }

	// Use this for initialization
	void Start () {
	
		
	}
}
