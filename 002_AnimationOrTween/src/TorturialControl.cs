/*
 * Downloads six tutorial images as asset bundles, shows the download progress, and lets the player
 * swipe through the images once the tutorial is opened. Start hides the tutorial and loading UI,
 * registers Change_Pic as the swipe callback and starts LoadTorturialBundle. For each image, that
 * coroutine tries the CDN URL with a query suffix and then the same URL without it, adding each
 * texture to TorturialList in order. Until AssetLoaded is set, Update moves the progress bar and a
 * light marker and raises a download error if progress stalls for ten seconds. OpenTortuiral must
 * be called before swipes do anything, and a press on the last image calls
 * LoginUpdatePlayerBasicInfo on LoadMenu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TorturialControl : MonoBehaviour
{
    private GameObject Tortuiral = null;
    private GameObject Loading = null;
    private bool AvatarCreateFalg = false;
    private int SwipeIndex = 0;
    private bool AssetLoaded = false;

    private UIFilledSprite LoadingProgress = null;
    private WWW TipAsset = null;
    private float Deltatime = 0f;
    private float Old_Loading_Percentage = 0f;
    private float TimeOut = 10f;
    GameObject Effect = null;                       //進度刻度光點
    private GameObject RightEffect = null;          //左右提示
    private GameObject LeftEffect = null;
    private UILabel Loading_Step_Label = null;
    /// <summary>
    /// Textures in download order: index 0 is Tip_1, and SwipeIndex indexes into this list.
    /// </summary>
    List<Texture2D> TorturialList = new List<Texture2D>();
    private string Platform = "Android";
    private UITexture Texture_Free;
    private bool Faild = false;
    // Use this for initialization
    void Start()
    {
        Loading_Step_Label = GameObject.Find("Label_Loading_Step").GetComponent<UILabel>();
        // Registering here means Change_Pic can fire before loading finishes; its AvatarCreateFalg
        // and AssetLoaded checks guard against that.
        DeviceInputMgr.SetSwipeCompleteCallback(Change_Pic);
        Tortuiral = GameObject.Find("UI_Toturial");
        Loading = GameObject.Find("UI_GameLoading");
        Loading.SetActive(false);
        Tortuiral.SetActive(false);
        LoadingProgress = Loading.transform.FindChild("FilledSprite_UI_Object_08Light02").gameObject.GetComponent<UIFilledSprite>();

        RightEffect = Tortuiral.transform.FindChild("right").gameObject;
        LeftEffect = Tortuiral.transform.FindChild("left").gameObject;
        LeftEffect.SetActive(false);

        StartCoroutine("LoadTorturialBundle");
        Texture_Free = Tortuiral.transform.FindChild("Texture_Toturial").gameObject.GetComponent<UITexture>();


        Effect = GameObject.Find("Sprite_UI_Object_39");
    }
    void Update()
    {
        if (!AssetLoaded)
        {
            if (TipAsset != null)
            {
                LoadingProgress.fillAmount = TipAsset.progress;
                // Maps progress 0..1 onto x from -320 to 320 with y and z fixed, e.g. 0.5 puts the
                // marker at x 0.
                Effect.transform.localPosition = new Vector3(LoadingProgress.fillAmount * 640.0f - 320.0f, -540.0f, -200.0f);
                // The progress from about the first second of each 10 s window is kept, and
                // CheckTimeOut compares against it at the end and resets the window; a bar stuck
                // at one value for ten seconds raises the download error.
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
        }
    }
    /// <summary>
    /// 圖示檢查異狀
    /// </summary>
    void CheckTimeOut()
    {
        float TempSlider = LoadingProgress.fillAmount - Old_Loading_Percentage;
        Deltatime = 0.0f;
        // Only an exactly unchanged fill counts as a stall.
        if (TempSlider == 0)
        {
            ShowErrorMsg();
        }
    }
    IEnumerator LoadTorturialBundle()
    {
        string Outside_IPstring = WebServices.Instance.DLUrl[1];
        string CDN_IPstring = WebServices.Instance.DLUrl[0];

        Loading.SetActive(true);
        for (int i = 1; i <= 6; i++)
        {
            // The first try uses the CDN address with a ?100 query and cache version 100; a
            // failure retries the same path without the query before giving up.
            TipAsset = WWW.LoadFromCacheOrDownload(CDN_IPstring + Platform + "/Torturial/Tip_" + i.ToString() + ".assetbundle?100" ,100);
            yield return TipAsset;
            if (TipAsset.error == null)
            {
                Loading_Step_Label.text = (i + 1).ToString() + "/6";
                TorturialList.Add(TipAsset.assetBundle.mainAsset as Texture2D);
                // The texture is added to the list before Unload(false), which frees the bundle
                // but keeps assets already loaded from it, so the texture stays usable.
                TipAsset.assetBundle.Unload(false);
                TipAsset.Dispose();
                TipAsset = null;
                if (i == 6)
                {
                    Faild = false;
                }
                // Set after the first image arrives, so swiping may start while the rest load.
                AssetLoaded = true;
                Resources.UnloadUnusedAssets();
                System.GC.Collect();
            }
            else
            {
                TipAsset.Dispose();
                TipAsset = null;
                TipAsset = WWW.LoadFromCacheOrDownload(CDN_IPstring + Platform + "/Torturial/Tip_" + i.ToString() + ".assetbundle",100);
                yield return TipAsset;
                if (TipAsset.error == null)
                {
                    Loading_Step_Label.text = (i + 1).ToString() + "/6";
                    TorturialList.Add(TipAsset.assetBundle.mainAsset as Texture2D);
                    TipAsset.assetBundle.Unload(false);
                    TipAsset.Dispose();
                    if (i == 6)
                    {
                        Faild = false;
                    }
                    TipAsset = null;
                    Resources.UnloadUnusedAssets();
                }
                else
                {
                    // A second failure marks the load as failed and raises the download error,
                    // whose StopAllCoroutines ends this loading run; Retry starts a new one.
                    Faild = true;
                    ShowErrorMsg();
                }
            }
        }
        // Only a run without a failed image shows the first image, sets the final 6/6 label and
        // destroys the loading UI.
        if (!Faild)
        {
            AssetLoaded = true;
            Loading_Step_Label.text = (6).ToString() + "/6";
            Tortuiral.transform.FindChild("Texture_Toturial").gameObject.GetComponent<UITexture>().mainTexture = TorturialList[0];
            Loading.SetActive(false);
            Destroy(Loading);

            Resources.UnloadUnusedAssets();
        }
    }
    /// <summary>
    /// Swipes are ignored until this sets AvatarCreateFalg.
    /// </summary>
    public void OpenTortuiral()
    {
        Tortuiral.SetActive(true);
        AvatarCreateFalg = true;
    }
    void ShowErrorMsg()
    {
        Singleton<ErrorFlagSingleton>.instance().errorMessage = "下載失敗，請檢查網路狀態，謝謝!!";
        Singleton<ErrorFlagSingleton>.instance().errorFlag = 942;
        StopAllCoroutines();
    }


    void Change_Pic(TouchDirection eDirection, Vector3 StartPosition, Vector3 EndPosition)
    {
        // Swipe right goes back and swipe left goes forward, and both stop at the ends; any other
        // direction just redraws the current image.
        if (AvatarCreateFalg && AssetLoaded)
        {
            if (eDirection == TouchDirection.eRight)
            {
                if (SwipeIndex == 0)
                    return;

                SwipeIndex = SwipeIndex - 1;
            }
            else if (eDirection == TouchDirection.eLeft)
            {
                // Stops at the last image loaded so far; index 5 is the last of the six images.
                if (SwipeIndex >= TorturialList.Count - 1)
                    return;

                SwipeIndex = SwipeIndex + 1;
            }
            Tortuiral.transform.FindChild("Texture_Toturial").gameObject.GetComponent<UITexture>().mainTexture = TorturialList[SwipeIndex];

            // Arrow hints: index 0 hides the left hint, index 5 hides the right one, and any index
            // between them shows both.
            if (SwipeIndex == 0)
            {
                LeftEffect.SetActive(false);
            }
            else if (SwipeIndex == 5)
            {
                RightEffect.SetActive(false);
            }
            else
            {
                RightEffect.SetActive(true);
                LeftEffect.SetActive(true);
            }

        }

    }
    void OnPress(bool isPressed)
    {
        // Only a press while the last image (index 5) is shown goes on; releases and presses on
        // earlier images do nothing.
        if (SwipeIndex == 5 && isPressed)
        {
            AudioController.AudioMgr.PlaySound("02_buttom");

            //送 資料到SERVER.....
            GameObject LoadMenuScenes = GameObject.Find("LoadMenuScenes");
            LoadMenu LoadMenuFunction = LoadMenuScenes.GetComponent<LoadMenu>();
            LoadMenuFunction.LoginUpdatePlayerBasicInfo();
        }
    }
    public void Retry()
    {
        StartCoroutine("StartRetry");
    }
    IEnumerator StartRetry()
    {
        // Retry clears the list and loads all six images again from one randomly chosen download
        // URL other than index 0, with no cache and no second try per image. Unlike the first run,
        // it hides the loading UI at the end rather than destroying it.
        TorturialList.Clear();

        Loading.SetActive(true);
        // Integer Random.Range excludes the upper bound, so with three URLs Index is 1 or 2.
        int Index = Random.Range(1, WebServices.Instance.DLUrl.Length);

        string IPstring = WebServices.Instance.DLUrl[Index];
        for (int i = 1; i <= 6; i++)
        {
            TipAsset = new WWW(IPstring + Platform + "/Torturial/Tip_" + i.ToString() + ".assetbundle");  
                yield return TipAsset;
            if (TipAsset.error == null)
            {
                Loading_Step_Label.text = (i + 1).ToString() + "/6";
                TorturialList.Add(TipAsset.assetBundle.mainAsset as Texture2D);
                TipAsset.assetBundle.Unload(false);
                TipAsset.Dispose();
                TipAsset = null;
                Resources.UnloadUnusedAssets();
                System.GC.Collect();
                if (i == 6)
                {
                    Faild = false;
                }
            }
            else
            {
                Faild = true;
                ShowErrorMsg();
            }
        }
        if (!Faild)
        {
            AssetLoaded = true;
            Loading_Step_Label.text = (6).ToString() + "/6";
            Tortuiral.transform.FindChild("Texture_Toturial").gameObject.GetComponent<UITexture>().mainTexture = TorturialList[0];
            Loading.SetActive(false);
            Resources.UnloadUnusedAssets();
        }
    }

    /// <summary>
    /// Drops the texture references and the shown texture, then unloads unused assets and forces a
    /// collection so the downloaded textures can be freed.
    /// </summary>
    void OnDestroy()
    {
        LoadingProgress = null;
        Loading_Step_Label = null;
        TipAsset = null;
        for (int i = 0; i < TorturialList.Count; i++)
        {
            TorturialList[i] = null;
        }
        TorturialList.Clear();
        Texture_Free.mainTexture = null;
        Texture_Free = null;
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

}
