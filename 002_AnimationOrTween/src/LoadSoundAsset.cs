/*
 * Downloads the sound asset bundle once the sc002 scene is loaded, shows its progress on a filled
 * sprite, and exposes the loaded bundle through a static accessor. The object survives scene
 * loads. Update starts the download only after WebServices has download URLs and the Avatar
 * singleton has a non-empty version, and IPflag keeps it from starting twice. The coroutine tries
 * the CDN URL first and the second URL on error, while Retry goes straight to the second URL
 * without the cache. A stalled progress bar or a failed download raises an error message and stops
 * all coroutines. Completion removes the loading UI and sets LoadSoundFalg.
 */
using UnityEngine;
using System.Collections;

public class LoadSoundAsset : MonoBehaviour {


    string Outside_IPstring = string.Empty;
    string CDN_IPstring = string.Empty;
    /// <summary>
    /// Static so SoundAssetBundle and later instances can reach the bundle; Start unloads the
    /// bundle together with its loaded assets if it is already set.
    /// </summary>
    public static WWW SoundFile = null;

    private UIFilledSprite LoadingProgress = null;
    private bool IPflag = false;

    private bool IsDone = false;
    private bool RetryCreate = false;
    private float Deltatime = 0;
    private float Old_Loading_Percentage = 0f;
    private string Platform = "Android";
    private float TimeOut = 10f;
    public static bool LoadSoundFalg = false;

    void Awake()
    {
        DontDestroyOnLoad(this);
    }
    void Start()
    {
        if (SoundFile != null)              //為了進入下個場景時都會進入此script，故需檢查是否SoundFile已經load好且在場景2
        {
            SoundFile.assetBundle.Unload(true);
        }
    }
    void Update()
    {
        float percentage = 0f;
        if (SoundFile != null && !IsDone)
        {
            if (SoundFile != null)
            {
                percentage = SoundFile.progress;
            }
            LoadingProgress.fillAmount = (percentage);
            // Stall check: Old_Loading_Percentage keeps the progress seen in roughly the first
            // second of each window, and CheckTimeOut compares against it once Deltatime reaches
            // TimeOut (10 s). For example, progress 0.4 at the start and still 0.4 after ten
            // seconds raises the error; any change just starts a new window.
            if (Deltatime <= 1.0f)
            {
                Old_Loading_Percentage = LoadingProgress.fillAmount;
            }
            if (Deltatime >= TimeOut)
            {
                CheckTimeOut();

            }
            if (Deltatime <= TimeOut)
            {
                Deltatime = Deltatime + Time.deltaTime;
            }
        }

        if (WebServices.Instance.DLUrl != null && !IPflag && Application.loadedLevelName == "sc002" && Singleton<Avatar>.instance().version != string.Empty)
        {
            LoadingProgress = GameObject.Find("FilledSprite_UI_Object_08Light02").GetComponent<UIFilledSprite>();
            Outside_IPstring = WebServices.Instance.DLUrl[1];
            CDN_IPstring = WebServices.Instance.DLUrl[0];
            StartCoroutine("StartLoadAssetBundle");
            IPflag = true;
        }
        else if (IsDone && Application.loadedLevelName == "sc002")
        {
            Destroy(GameObject.Find("UI_GameLoading"));
            LoadSoundFalg = true;
        }
    }
    void CheckTimeOut()
    {
        // Exact equality, so any progress change at all over the window counts as still
        // downloading.
        float TempSlider = LoadingProgress.fillAmount - Old_Loading_Percentage;
        Deltatime = 0.0f;
        if (TempSlider == 0)
        {
            ShowErrorMsg();
        }
    }

    IEnumerator StartLoadAssetBundle()
    {
        SoundFile = WWW.LoadFromCacheOrDownload(CDN_IPstring + Platform + "/Sound/Sound.assetBundle",101);
        yield return SoundFile;
        if (SoundFile.error == null)
        {
            IsDone = true;
            MusicController.MusicMgr.PlayBackgroundMusic("17_Lobby_bg");            
            LoadingProgress.fillAmount = 1;

        
        }
        else
        {
            SoundFile.Dispose();
            SoundFile = WWW.LoadFromCacheOrDownload(Outside_IPstring + Platform + "/Sound/Sound.assetBundle",100);
            yield return SoundFile;
            if (SoundFile.error == null)
            {
                IsDone = true;
                MusicController.MusicMgr.PlayBackgroundMusic("17_Lobby_bg");
                LoadingProgress.fillAmount = 1;
            }
            else
            {
                ShowErrorMsg();
            }
        }
    }

    /// <summary>
    /// Returns null until a download has been started; the as-cast yields null if the named asset
    /// is not an AudioClip.
    /// </summary>
    public static AudioClip SoundAssetBundle(string SoundName)
    {
        if (SoundFile == null)
             return null;
  
        return SoundFile.assetBundle.Load(SoundName) as AudioClip;
    }
    void ShowErrorMsg()
    {
        Singleton<ErrorFlagSingleton>.instance().errorMessage = "下載失敗，請檢查網路狀態，謝謝!!";
        Singleton<ErrorFlagSingleton>.instance().errorFlag = 941;
        StopAllCoroutines();
    }
    public void Retry()
    {
        StartCoroutine("StartRetry");
    }
    IEnumerator StartRetry()
    {
        
        if (SoundFile != null)
        {
            if (SoundFile.assetBundle != null)
                SoundFile.assetBundle.Unload(false);
            SoundFile.Dispose();
        }

        SoundFile = new WWW(Outside_IPstring + Platform + "/Sound/Sound.assetBundle");
        yield return SoundFile;
        if (SoundFile.error == null)
        {
            IsDone = true;
            MusicController.MusicMgr.PlayBackgroundMusic("17_Lobby_bg");
            LoadingProgress.fillAmount = 1;
        }
        else
        {
            
            ShowErrorMsg();
        }
    }


    void OnDestroy()
    {
    }
}
