/*
 * Shows a countdown icon and the ready and go sounds shortly before the first hit point with a
 * non-zero value for the current difficulty, then destroys itself after 3 s. It walks
 * LoadHitPoint's point list in order, and Index advances only once playback is within 4000 of a
 * point. While the Avatar singleton is paused, Update pauses the music and sets Time.timeScale to
 * 0 instead.
 */
using UnityEngine;

public class Reciprocal : MonoBehaviour{

    private GameObject Reciprocal_Icon = null;
    private GameObject MainCtrl = null;
    private int diffculty;
    private string DiffcultyString;
    private int Index = 0;
    bool Reciprocal_Falg = false;
    
	// Use this for initialization
	void Awake()
    {
     
	}
    void Start()
    {
        MainCtrl = GameObject.Find("MainCtrl");

        Reciprocal_Icon = GameObject.Find("UIReciprocal");
        Reciprocal_Icon.SetActive(false);

        diffculty = Singleton<Avatar>.instance().NowSongAbility;
        // Difficulty 0, 1 and 2 pick the easy, normal and hard point columns; any other value
        // falls back to HardPoint.
        switch (diffculty)
        {
            case 0:
                DiffcultyString = "EasyPoint";
                break;
            case 1:
                DiffcultyString = "NormalPoint";
                break;
            case 2:
                DiffcultyString = "HardPoint";
                break;
            default:
                DiffcultyString = "HardPoint";
                break;
        }
    }
    void Update()
    {
        if (Singleton<Avatar>.instance().IsPause)
        {
            MusicController.MusicMgr.MusicPause();

            Time.timeScale = 0;

            return;
        }
        

        if (Reciprocal_Falg)
            return;

        if (LoadHitPoint.Load_Point.LoadedFlag && MusicController.MusicMgr.AudioReadyFalg)
        {
            if(LoadHitPoint.Load_Point.PointDict.Count != Index )
            {
                float PointTime =(int) LoadHitPoint.Load_Point.PointDict[Index]["PointTime"];

                // getAudioTime is scaled by 1000 to compare with PointTime, so a point at 10000
                // passes once the scaled time exceeds 6000.
                if (MusicController.MusicMgr.getAudioTime() * 1000 > PointTime - 4000)
                {
                    // A point whose value for this difficulty is the string "0" is passed over by
                    // advancing Index without showing anything.
                    if ((LoadHitPoint.Load_Point.PointDict[Index][DiffcultyString] as string) != "0")
                    {
                        Reciprocal_Icon.SetActive(true);
                        AudioController.AudioMgr.PlaySound("04_ready");
                        Invoke("SoundChange", 2.0f);
                        Reciprocal_Falg = true;
                        DestroyGameObject();
                    }
                    Index++;

                }
            }
        }
    }
    void SoundChange()
    {
        AudioController.AudioMgr.PlaySound("05_lets go");
    }
    void DestroyGameObject()
    {
         Destroy(Reciprocal_Icon, 3f);
         Destroy(this.gameObject, 3f);
    }

    void OnDestroy()
    {
        Resources.UnloadUnusedAssets();
    }
}
