/*
 * Loads everything a song's play scene needs from remote asset bundles before showing the UI.
 * Awake hides the panels and starts one coroutine that fetches, in fixed order, a version file,
 * the song bundle, the effect atlas, the hit-point data, the formula tables and the path data,
 * each from DLUrl[0] first and then from DLUrl[1]. Each stage sets a boolean flag when it
 * succeeds, and Update reads those flags to weight download progress into the bar and to spot a
 * stalled download. A failed stage ends in ShowErrorMsg, and Retry reruns only the stages whose
 * flags are still false, using a randomly chosen mirror.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System.Collections.Generic;
using System;

public class LoadAssetBundle : MonoBehaviour {

    //the time to set delta time
    private float Deltatime = 0;
    //Original loading percentage
    private float Old_Loading_Percentage;
    //Judge retry or not
    private bool RetryFlag = false;
    //Judge Asset load complete
    private bool AssetLoaded = false;
    //Judge Version load complete
    private bool VerLoaded = false;
    //Judge song assetBundle load complete
    private bool SongLoaded = false;
    //Judge point assetBundle load complete
    private bool SongPoint = false;
    //Judge Formula assetBundle load complete
    private bool FormulaLoded = false;
    //Judge path assetBundle load complete
    private bool PathLoaded = false;
    //Judge effect assetBundle load complete
    private bool EffectLoaded = false;
    
    //The filled loading progress bar
    private UIFilledSprite LoadingProgress;

    //the variable to get assetbundle data
    private WWW AssetFile = null;
    /// <summary>
    /// These fields let Update read the progress of the request in flight. A stage's field is
    /// replaced when it falls back or retries, and in most branches it is set back to null once its
    /// bundle is unloaded.
    /// </summary>
    private WWW PointScore = null;
    private WWW FormulaAsset = null;
    private WWW PathAsset = null;
    private WWW EffectBundle = null;
    private WWW VersionText = null;

    //the object to find in scene
    private MainCtrl MainCtrlComp;
    /// <summary>
    /// Open, SongInfo and the two tool bars are hidden during loading and shown again once the
    /// stages succeed. Loading is the progress panel, which is destroyed at the end.
    /// </summary>
    private GameObject Loading;
    private GameObject SongInfo;
    private GameObject Open;
    private GameObject TopToolBar;
    private GameObject BottomToolBar;
    private GameObject Texture_SongInfo;
    private GameObject lyrics;
    
    //the particle object of loading
    private GameObject Effect;

    //Wait a few seconds for the loading process to time out and load down and linger
    private float TimeOut = 10; //Time-out
    //Resource loading percentage
    private float VersionPercentage;
    /// <summary>
    /// Each holds the last progress value (0 to 1) read from its stage's request. Update never
    /// resets them, so a finished stage keeps its last reading in the weighted sum.
    /// </summary>
    private float MusicPercentage;
    private float PointPercentage;
    private float FormulaPercentage;
    private float PathPercentage;
	private float EffectPercentage;
    /// <summary>
    /// This is the weighted sum of the stage percentages, written to the bar's fillAmount every
    /// frame until loading completes.
    /// </summary>
    private float Loaded;
    #region Awake Fuction
    /// <summary>
    /// Awake runs before the loading coroutine, so the cached scene references exist when the
    /// coroutine and Update use them. Texture_BG is only passed to the coroutine and is never kept
    /// in a field.
    /// </summary>
    void Awake()
    {
        //Unloader Garbage
        Resources.UnloadUnusedAssets();
        // GameObject.Find only finds active objects. These lookups must therefore happen before
        // the panels are deactivated below, or the later SetActive(true) calls would have nothing
        // to act on.
        MainCtrlComp = GameObject.Find("MainCtrl").GetComponent<MainCtrl>();
        Open = GameObject.Find("Panel_open");
        SongInfo = GameObject.Find("Panel_SongInfo");
        Loading = GameObject.Find("UI_GameLoading");
        TopToolBar = GameObject.Find("Top_ToolBar");
        BottomToolBar = GameObject.Find("Bottom_ToolBar");
        Texture_SongInfo = GameObject.Find("Texture_Album");
        lyrics = GameObject.Find("Label_lyrics");
		Effect = GameObject.Find("Sprite_UI_Object_39");
		GameObject Texture_BG = GameObject.Find("Texture_UI_BackGround");
		// The filled sprite found under the loading panel is the bar whose fillAmount Update
		// drives.
		LoadingProgress = Loading.transform.FindChild("FilledSprite_UI_Object_08Light02").gameObject.GetComponent<UIFilledSprite>();

        // These stay hidden until StartLoadAssetBundle or RetryLoadAssetBundle passes its final
        // flag check and turns them back on.
        Open.SetActive(false);
        BottomToolBar.SetActive(false);
        TopToolBar.SetActive(false);
        SongInfo.SetActive(false);
        // StartCoroutine runs the coroutine up to its first yield immediately, so VersionText is
        // already set when Update first checks it.
        StartCoroutine(StartLoadAssetBundle(Texture_BG));
    }

    /// <summary>
    /// Runs the stages one after another. Each yield waits for a request to finish before its error
    /// is checked, and each flag set here unlocks the next stage's progress reading in Update.
    /// </summary>
    IEnumerator StartLoadAssetBundle(GameObject Texture_BG)
    {
        // Any playing track is stopped before this song's clip is loaded and cached below.
        MusicController.MusicMgr.StopMusic();
        // Bundle URLs take the form host + Platform + a folder (/Song/, /Effect/, /Point/ or
        // /Formula/) + the file name.
        string Platform = "Android";
		// DLUrl[0] serves the first attempt of every stage and DLUrl[1] the fallback attempt;
		// RetryLoadAssetBundle picks only from index 1 upward.
		string Outside_IPstring = WebServices.Instance.DLUrl[1];

        string CDN_IPstring = WebServices.Instance.DLUrl[0];
        // These stay 0 unless ver.txt is read and parsed.
        int FormulaVar = 0;
        int PathVar = 0;
        //Get version text
        VersionText = new WWW(CDN_IPstring + "ver.txt?" + System.Guid.NewGuid());

        // The request above appends a new GUID as a query string, which makes each request URL
        // unique.
        yield return VersionText;
        if (VersionText.error == null)
        {
            // ver.txt must start with at least two comma-separated integers. With "3,7",
            // FormulaVar becomes 3 and PathVar becomes 7; these are later used as the formula and
            // path bundle versions.
            FormulaVar = int.Parse(VersionText.text.Split(',')[0]);
            PathVar = int.Parse(VersionText.text.Split(',')[1]);
            VerLoaded = true;
        }
        //If error,try to link old version(IP Address)
        else
        {
            // The failed request is disposed before the field is reused. The fallback asks for
            // Ver.txt with no GUID query.
            VersionText.Dispose();
            VersionText = new WWW(Outside_IPstring + "Ver.txt");
            yield return VersionText;
            if (VersionText.error == null)
            {
                FormulaVar = int.Parse(VersionText.text.Split(',')[0]);
                PathVar = int.Parse(VersionText.text.Split(',')[1]);
                VerLoaded = true;
            }
            else
            {
                ShowErrorMsg();
            }
        }

		//下載曲包資源
        AssetFile = WWW.LoadFromCacheOrDownload(CDN_IPstring + Platform + "/Song/cw" + Avatar.instance().NowSongSerialNum + ".assetbundle" + "?" + Avatar.instance().NowPlayingStage_InfoDict["AlbumVersion"], Convert.ToInt32(Avatar.instance().NowPlayingStage_InfoDict["AlbumVersion"]));

        // LoadFromCacheOrDownload gets AlbumVersion both as the query suffix and as the cache
        // version, so a cached copy can be reused while AlbumVersion stays the same.
        yield return AssetFile;
        if (AssetFile.error == null)
        {
            // Asset names derive from the song serial number. For serial 12, the bundle
            // cw12.assetbundle is read for cw12_Bg (background), cw12 (audio clip), cw12_P (album
            // picture) and Json_cw12_L (lyrics). A missing asset makes the as-cast give null
            // rather than throw.
            Texture_BG.GetComponent<UITexture>().mainTexture = AssetFile.assetBundle.Load("cw" + Avatar.instance().NowSongSerialNum + "_Bg") as Texture2D;
            MusicController.MusicMgr.CacheAudioClip(AssetFile.assetBundle.Load("cw" + Avatar.instance().NowSongSerialNum) as AudioClip);
            Texture_SongInfo.GetComponent<UITexture>().mainTexture = AssetFile.assetBundle.Load("cw" + Avatar.instance().NowSongSerialNum + "_P") as Texture2D;
            lyrics.GetComponent<ShowLyrics>().CallShowLyrics(AssetFile.assetBundle.Load("Json_cw" + Avatar.instance().NowSongSerialNum + "_L") as TextAsset);
            SongLoaded = true;
            // Unload(false) drops the bundle data but keeps the objects already loaded from it,
            // which the UI and music cache now reference. The request is then disposed and
            // cleared.
            AssetFile.assetBundle.Unload(false);
            AssetFile.Dispose();
            AssetFile = null;
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }
		//如果連到舊版，也就是外面的IP位置會抓檔案
        else
        {
            //創造另外一個WWW物件去抓取外部IP資料
            AssetFile.Dispose();
            // The fallback keeps AlbumVersion as the cache version but leaves the query suffix off
            // the URL.
            AssetFile = WWW.LoadFromCacheOrDownload(Outside_IPstring + Platform + "/Song/cw" + Avatar.instance().NowSongSerialNum + ".assetbundle", Convert.ToInt32(Avatar.instance().NowPlayingStage_InfoDict["AlbumVersion"]));
            yield return AssetFile;
            //若沒有錯誤，則直接載入音樂與圖片
            if (AssetFile.error == null)
            {
                Texture_BG.GetComponent<UITexture>().mainTexture = AssetFile.assetBundle.Load("cw" + Avatar.instance().NowSongSerialNum + "_Bg") as Texture2D;
                MusicController.MusicMgr.CacheAudioClip(AssetFile.assetBundle.Load("cw" + Avatar.instance().NowSongSerialNum) as AudioClip);
                Texture_SongInfo.GetComponent<UITexture>().mainTexture = AssetFile.assetBundle.Load("cw" + Avatar.instance().NowSongSerialNum + "_P") as Texture2D;
                lyrics.GetComponent<ShowLyrics>().CallShowLyrics(AssetFile.assetBundle.Load("Json_cw" + Avatar.instance().NowSongSerialNum + "_L") as TextAsset);

                SongLoaded = true;
                AssetFile.assetBundle.Unload(false);
                AssetFile.Dispose();
                AssetFile = null;
                Resources.UnloadUnusedAssets();
                GC.Collect();
            }
            //若則顯示失敗訊息
            else
            {
                ShowErrorMsg(); 
            }
        }

		//下載特效資源
		EffectBundle = WWW.LoadFromCacheOrDownload(CDN_IPstring + Platform + "/Effect/Effect.assetbundle" + "?" + Avatar.instance().NowPlayingStage_InfoDict["AlbumVersion"], 1);
        // The effect bundle is always requested with cache version 1, while its first URL still
        // carries AlbumVersion as a query.
        yield return EffectBundle;
        if (EffectBundle.error == null)
        {
            // Every object in the bundle is scanned, and a GameObject entry, matched by its full
            // type name, is taken as the holder of the effect atlas. If no GameObject is found,
            // EffectLoaded stays false and the final flag check reports an error.
            object[] ResourceList = EffectBundle.assetBundle.LoadAll();
            foreach (UnityEngine.Object res in ResourceList)
            {
                if (String.Compare(res.GetType().ToString(), "UnityEngine.GameObject") == 0)
                {

                    UIAtlas EffectAtlas = (res as GameObject).GetComponent<UIAtlas>();
                    EffectMgr.Effect.setEffectAtlas(EffectAtlas);
                    EffectLoaded = true;
                    EffectBundle.assetBundle.Unload(false);
                    EffectBundle.Dispose();
                    EffectBundle = null;
                    Resources.UnloadUnusedAssets();
                    System.GC.Collect();
                }
            }
        }
        //若錯誤改從IP資訊中取得
        else
        {
            EffectBundle.Dispose();
			EffectBundle = WWW.LoadFromCacheOrDownload(Outside_IPstring + Platform + "/Effect/Effect.assetbundle", 1);

            yield return EffectBundle;
            if (EffectBundle.error == null)
            {
                object[] ResourceList = EffectBundle.assetBundle.LoadAll();
                foreach (UnityEngine.Object res in ResourceList)
                {
                    if (String.Compare(res.GetType().ToString(), "UnityEngine.GameObject") == 0)
                    {

                        UIAtlas EffectAtlas = (res as GameObject).GetComponent<UIAtlas>();
                        EffectMgr.Effect.setEffectAtlas(EffectAtlas);
                        EffectLoaded = true;
                        EffectBundle.assetBundle.Unload(false);
                        EffectBundle.Dispose();
                        EffectBundle = null;
                        Resources.UnloadUnusedAssets();
                        System.GC.Collect();
                    }
                }
            }
            else
            {
                ShowErrorMsg();
            }
        }

		//下載評價資源
		PointScore = WWW.LoadFromCacheOrDownload(CDN_IPstring + Platform + "/Point/Json_cw" + Avatar.instance().NowSongSerialNum + ".assetbundle" + "?" + Avatar.instance().NowPlayingStage_InfoDict["PointVersion"], Convert.ToInt32(Avatar.instance().NowPlayingStage_InfoDict["PointVersion"]));
        // Hit-point data is versioned by PointVersion, just as the song bundle uses AlbumVersion.
        // Json_cwN.assetbundle holds the TextAsset Json_cwN, which is handed to LoadHitPoint.
        yield return PointScore;
        if (PointScore.error == null)
        {
            LoadHitPoint.Load_Point.CacheAssetBundle_Point(PointScore.assetBundle.Load("Json_cw" + Avatar.instance().NowSongSerialNum) as TextAsset);
            
            PointScore.assetBundle.Unload(false);
            PointScore.Dispose();
            PointScore = null;
            SongPoint = true;
        }
        else
        {
            PointScore.Dispose();
			PointScore = WWW.LoadFromCacheOrDownload(Outside_IPstring + Platform + "/Point/Json_cw" + Avatar.instance().NowSongSerialNum + ".assetbundle", Convert.ToInt32(Avatar.instance().NowPlayingStage_InfoDict["PointVersion"]));

            yield return PointScore;
            if (PointScore.error == null)
            {
                LoadHitPoint.Load_Point.CacheAssetBundle_Point(PointScore.assetBundle.Load("Json_cw" + Avatar.instance().NowSongSerialNum) as TextAsset);

                PointScore.assetBundle.Unload(false);
                PointScore.Dispose();
                PointScore = null;
                Resources.UnloadUnusedAssets();
                GC.Collect();
                SongPoint = true;
            }
            else
            {
                ShowErrorMsg();
            }
        }
        //下載圖形資源
        FormulaAsset = WWW.LoadFromCacheOrDownload(CDN_IPstring + Platform + "/Formula/Json_Formula.assetbundle?" + FormulaVar, (FormulaVar));

        // The formula and path bundles take their cache versions from ver.txt rather than from the
        // stage info, so new table data is requested when FormulaVar or PathVar changes.
        yield return FormulaAsset;
        if (FormulaAsset.error == null)
        {
            // The six tables are passed to setFormulaBundle in this fixed order: arrow, judgement,
            // blood, other table, complete and BPM transform.
            TextAsset Json_Arrow = FormulaAsset.assetBundle.Load("Json_Arrow") as TextAsset;
            TextAsset JudgementList = FormulaAsset.assetBundle.Load("Json_Judgement") as TextAsset;
            TextAsset BloodList = FormulaAsset.assetBundle.Load("Json_Blood") as TextAsset;
            TextAsset OtherTableList = FormulaAsset.assetBundle.Load("Json_OtherTable") as TextAsset;
            TextAsset CompleteList = FormulaAsset.assetBundle.Load("Json_Complete") as TextAsset;
            TextAsset PointInTime = FormulaAsset.assetBundle.Load("Json_BPMTransform") as TextAsset;
            MainCtrlComp.setFormulaBundle(Json_Arrow, JudgementList, BloodList, OtherTableList, CompleteList, PointInTime);
            FormulaLoded = true;
            FormulaAsset.assetBundle.Unload(true);
            FormulaAsset.Dispose();
            FormulaAsset = null;
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }
        else
        {
			//創造另外一個WWW物件去抓取外部IP資料
            FormulaAsset.Dispose();
			FormulaAsset = WWW.LoadFromCacheOrDownload(Outside_IPstring + Platform + "/Formula/Json_Formula.assetbundle", (FormulaVar));

            yield return FormulaAsset;
            if (FormulaAsset.error == null)
            {
                TextAsset Json_Arrow = FormulaAsset.assetBundle.Load("Json_Arrow") as TextAsset;
                TextAsset JudgementList = FormulaAsset.assetBundle.Load("Json_Judgement") as TextAsset;
                TextAsset BloodList = FormulaAsset.assetBundle.Load("Json_Blood") as TextAsset;
                TextAsset OtherTableList = FormulaAsset.assetBundle.Load("Json_OtherTable") as TextAsset;
                TextAsset CompleteList = FormulaAsset.assetBundle.Load("Json_Complete") as TextAsset;
                TextAsset PointInTime = FormulaAsset.assetBundle.Load("Json_BPMTransform") as TextAsset;
                MainCtrlComp.setFormulaBundle(Json_Arrow, JudgementList, BloodList, OtherTableList, CompleteList, PointInTime);
                FormulaLoded = true;
                FormulaAsset.assetBundle.Unload(false);
                FormulaAsset.Dispose();
                FormulaAsset = null;
                Resources.UnloadUnusedAssets();
                GC.Collect();
            }
            else
            {
                ShowErrorMsg();
            }
        }
        //下載型態資源
		PathAsset = WWW.LoadFromCacheOrDownload(CDN_IPstring + Platform + "/Point/Json_path.assetbundle" + "?" + PathVar, (PathVar));

        // The path bundle sits in the Point folder, holds one TextAsset named path, and is
        // versioned by PathVar.
        yield return PathAsset;
        if (PathAsset.error == null)
        {
            TextAsset path = PathAsset.assetBundle.Load("path") as TextAsset;
            MainCtrlComp.setGraphPathBundle(path);
            PathLoaded = true;
            PathAsset.assetBundle.Unload(false);
            PathAsset.Dispose();
            PathAsset = null;
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }
        else
        {
            PathAsset.Dispose();
            PathAsset = WWW.LoadFromCacheOrDownload(Outside_IPstring + Platform + "/Point/Json_path.assetbundle", (PathVar));
            yield return PathAsset;
            if (PathAsset.error == null)
            {
                TextAsset path = PathAsset.assetBundle.Load("path") as TextAsset;
                MainCtrlComp.setGraphPathBundle(path);
                PathLoaded = true;
                PathAsset.assetBundle.Unload(false);
                PathAsset.Dispose();
                PathAsset = null;
                Resources.UnloadUnusedAssets();
                GC.Collect();
            }
            else
            { 
				ShowErrorMsg();
            }
        }

        //如果載入全部下完，則刪除loading物件
        if (EffectLoaded && SongPoint  && FormulaLoded && PathLoaded)
        {
            // This is reached after the path stage, and runs only when the effect, point, formula
            // and path flags are all set. Setting AssetLoaded stops Update's progress and timeout
            // work, and MainCtrl.LoadFormula then runs on the tables handed over above.
            BottomToolBar.SetActive(true);
            TopToolBar.SetActive(true);
            Open.SetActive(true);
            SongInfo.SetActive(true);
            Loading.SetActive(false);
            Destroy(Loading);
            AssetLoaded = true;
            MainCtrlComp.LoadFormula();
            Resources.UnloadUnusedAssets();
        }
		//否則跳出錯誤訊息
        else
        {
			ShowErrorMsg(); 
        }
    }
    #endregion

    #region Update Function
    /// <summary>
    /// Each frame until AssetLoaded is set, this reads the progress of whichever request is in
    /// flight, folds it into the bar, and every TimeOut seconds checks that the bar has moved.
    /// </summary>
    void Update()
    {
        //Judge whether Asset Loaded or not
        if (!AssetLoaded)
        {
            //If Version Text not empty ,then show loading progress 

            if (VersionText != null)
            {
                VersionPercentage = VersionText.progress;
                // A stage's progress is read only after the previous stage's flag is set and until
                // its own is. This matches the coroutine's order: version, song, effect, point,
                // formula, path.
                if (VerLoaded && (AssetFile != null) && !SongLoaded)
                {
                    MusicPercentage = AssetFile.progress;
                }
                if (SongLoaded && (EffectBundle != null) && !EffectLoaded)
                {
                    EffectPercentage = EffectBundle.progress;
                }
                if (EffectLoaded && (PointScore != null) && !SongPoint)
                {
                    PointPercentage = PointScore.progress;
                }
                if (SongPoint && (FormulaAsset != null) && !FormulaLoded)
                {
                    FormulaPercentage = FormulaAsset.progress;
                }

                if (FormulaLoded && (PathAsset != null) && !PathLoaded)
                {
                    PathPercentage = PathAsset.progress;
                }
                //跑動進度條百分比
                Loaded = MusicPercentage * 0.47f + EffectPercentage * 0.5f + PointPercentage * 0.01f + FormulaPercentage * 0.01f + PathPercentage * 0.01f;

                // The weights sum to 1.0 (0.47 + 0.5 + 3 × 0.01), and the version request adds
                // nothing to the bar. Example: a finished song at 1.0 plus the effect stage at 0.5
                // gives 0.47 + 0.25 = 0.72.
                LoadingProgress.fillAmount = Loaded;
                //跑動兩側光之貼圖
				Effect.transform.localPosition = new Vector3(LoadingProgress.fillAmount * 640 - 320, -540, -200);
                // During the first second of each timeout window, the current Loaded value is
                // stored as the baseline that CheckTimeOut later compares against.
                if (Deltatime <= 1)
                {
                    Old_Loading_Percentage = Loaded;
                }
                // Deltatime stops growing just past TimeOut (10 s), so this fires once the window
                // is full. CheckTimeOut then resets Deltatime to 0, which starts the next window.
                if (Deltatime >= TimeOut)
                {
					CheckTimeOut();
                }
            }
            if (Deltatime <= TimeOut)
            {
                Deltatime += Time.deltaTime;
            }
        }

    }
    //Judge Time out and retry load
    void CheckTimeOut()
    {
        // This compares the bar now with the baseline taken in the window's first second. Only an
        // exactly unchanged fill counts as a stall: 0.30 at both points raises the error, while
        // 0.30 then 0.31 just starts a new window.
        float Result = LoadingProgress.fillAmount - Old_Loading_Percentage;
        Deltatime = 0;
        if (Result == 0)
        {
            ShowErrorMsg();
        }
    }

    #endregion

    #region Retry Load Fuction

    /// <summary>
    /// Repeats only the stages whose flags are false, in the same order, against one randomly
    /// picked mirror. These requests use plain new WWW, so they skip the bundle cache and carry no
    /// version or query string.
    /// </summary>
    IEnumerator RetryLoadAssetBundle()
    {
        string Platform = "Android";
        //Create random Index ,no include index = 0. 
        int Index = UnityEngine.Random.Range(1, WebServices.Instance.DLUrl.Length);
        string IPstring = WebServices.Instance.DLUrl[Index];
        int FormulaVar = 0;
        int PathVar = 0;

        //If error happened at Version Text ,than try to retry to get version
        if (!VerLoaded)
        {
            VersionText.Dispose();
            VersionText = new WWW(IPstring + "Ver.txt");
            yield return VersionText;
            if (VersionText.error == null)
            {
                FormulaVar = int.Parse(VersionText.text.Split(',')[0]);
                PathVar = int.Parse(VersionText.text.Split(',')[1]);
                VerLoaded = true;
            }
            else
            { 
                ShowErrorMsg();
            }
        }

        // If error happened at AssetFile ,than try to retry to get AssetFile
        if (!SongLoaded)
        {
            // A leftover request from the failed attempt is released first. Its assetBundle is
            // null-checked in case the download produced none.
            if (AssetFile != null)
            {
                if (AssetFile.assetBundle != null)
                    AssetFile.assetBundle.Unload(false);
                AssetFile.Dispose();
                AssetFile = null;
                Resources.UnloadUnusedAssets();
                GC.Collect();
            }
            AssetFile = new WWW(IPstring + Platform + "/Song/cw" + Avatar.instance().NowSongSerialNum + ".assetbundle");
            yield return AssetFile;
            if (AssetFile.error == null)
            {
                // The background object is looked up by name here, because Texture_BG existed only
                // as a parameter of the first coroutine.
                GameObject.Find("Texture_UI_BackGround").GetComponent<UITexture>().mainTexture = AssetFile.assetBundle.Load("cw" + Avatar.instance().NowSongSerialNum + "_Bg") as Texture2D;
                MusicController.MusicMgr.CacheAudioClip(AssetFile.assetBundle.Load("cw" + Avatar.instance().NowSongSerialNum) as AudioClip);
                Texture_SongInfo.GetComponent<UITexture>().mainTexture = AssetFile.assetBundle.Load("cw" + Avatar.instance().NowSongSerialNum + "_P") as Texture2D;
                lyrics.GetComponent<ShowLyrics>().CallShowLyrics(AssetFile.assetBundle.Load("Json_cw" + Avatar.instance().NowSongSerialNum + "_L") as TextAsset);
                SongLoaded = true;
                AssetFile.assetBundle.Unload(false);
                AssetFile.Dispose();
                AssetFile = null;
                Resources.UnloadUnusedAssets();
                GC.Collect();
            }
            else
            {
                ShowErrorMsg();
            }
        }
        // If error happened at EffectBundle ,than try to retry to get EffectBundle
        if (!EffectLoaded)
        {
            if (EffectBundle != null)
            {
                if (EffectBundle.assetBundle != null)
                    EffectBundle.assetBundle.Unload(false);
                EffectBundle.Dispose();
                EffectBundle = null;
                Resources.UnloadUnusedAssets();
                GC.Collect();
            }
			EffectBundle = new WWW(IPstring + Platform + "/Effect/Effect.assetbundle");
            yield return EffectBundle;
            if (EffectBundle.error == null)
            {
                // This is the same atlas scan as the first pass: a GameObject entry's UIAtlas goes
                // to EffectMgr.
                object[] ResourceList = EffectBundle.assetBundle.LoadAll();
                foreach (UnityEngine.Object res in ResourceList)
                {
                    if (String.Compare(res.GetType().ToString(), "UnityEngine.GameObject") == 0)
                    {

                        UIAtlas EffectAtlas = (res as GameObject).GetComponent<UIAtlas>();
                        EffectMgr.Effect.setEffectAtlas(EffectAtlas);
                        EffectLoaded = true;
                        EffectBundle.assetBundle.Unload(false);
                        EffectBundle.Dispose();
                        EffectBundle = null;
                        Resources.UnloadUnusedAssets();
                        GC.Collect();
                    }
                }
            }
            else
            {
                ShowErrorMsg();
            }
        }

        // If error happened at PointScore ,than try to retry to get PointScore
        if (!SongPoint)
        {
            if (PointScore != null)
            {
                if (PointScore.assetBundle != null)
                    PointScore.assetBundle.Unload(false);
                PointScore.Dispose();
                PointScore = null;
                Resources.UnloadUnusedAssets();
                GC.Collect();
            }
            PointScore = new WWW(IPstring + Platform + "/Point/Json_cw" + Avatar.instance().NowSongSerialNum + ".assetbundle");
            yield return PointScore;
            if (PointScore.error == null)
            {
                LoadHitPoint.Load_Point.CacheAssetBundle_Point(PointScore.assetBundle.Load("Json_cw" + Avatar.instance().NowSongSerialNum) as TextAsset);
                PointScore.assetBundle.Unload(false);
                PointScore.Dispose();
                PointScore = null;
                Resources.UnloadUnusedAssets();
                GC.Collect();
                SongPoint = true;
            }
            else
            {
                ShowErrorMsg();
            }
        }

        // If error happened at FormulaAsset ,than try to retry to get FormulaAsset
        if (!FormulaLoded)
        {
            if (FormulaAsset != null)
            {
                if (FormulaAsset.assetBundle != null)
                    FormulaAsset.assetBundle.Unload(false);
                FormulaAsset.Dispose();
                FormulaAsset = null;
                Resources.UnloadUnusedAssets();
                GC.Collect();
            }
            FormulaAsset = new WWW(IPstring + Platform + "/Formula/Json_Formula.assetbundle");
            yield return FormulaAsset;
            if (FormulaAsset.error == null)
            {
                TextAsset Json_Arrow = FormulaAsset.assetBundle.Load("Json_Arrow") as TextAsset;
                TextAsset JudgementList = FormulaAsset.assetBundle.Load("Json_Judgement") as TextAsset;
                TextAsset BloodList = FormulaAsset.assetBundle.Load("Json_Blood") as TextAsset;
                TextAsset OtherTableList = FormulaAsset.assetBundle.Load("Json_OtherTable") as TextAsset;
                TextAsset CompleteList = FormulaAsset.assetBundle.Load("Json_Complete") as TextAsset;

                TextAsset PointInTime = FormulaAsset.assetBundle.Load("Json_BPMTransform") as TextAsset;
                MainCtrlComp.setFormulaBundle(Json_Arrow, JudgementList, BloodList, OtherTableList, CompleteList, PointInTime);
                FormulaLoded = true;
                FormulaAsset.assetBundle.Unload(false);
                FormulaAsset.Dispose();
                Resources.UnloadUnusedAssets();
                GC.Collect();
            }
            else
            {
                ShowErrorMsg();
            }
        }
        // If error happened at PathAsset ,than try to retry to get PathAsset
        if (!PathLoaded)
        {
            if (PathAsset != null)
            {
                if (PathAsset.assetBundle != null)
                    PathAsset.assetBundle.Unload(false);
                PathAsset.Dispose();
                PathAsset = null;
                Resources.UnloadUnusedAssets();
                GC.Collect();
            }
            PathAsset = new WWW(IPstring + Platform + "/Point/Json_path.assetbundle");
            yield return PathAsset;
            if (PathAsset.error == null)
            {
                TextAsset path = PathAsset.assetBundle.Load("path") as TextAsset;
                MainCtrlComp.setGraphPathBundle(path);
                PathLoaded = true;
                PathAsset.assetBundle.Unload(false);
                PathAsset.Dispose();
                PathAsset = null;
                Resources.UnloadUnusedAssets();
                GC.Collect();
            }
            else
            {
                ShowErrorMsg();
            }
        }

        // If assets are already loaded ,than stop coroutine 
        if (AssetLoaded)
        {
            // If the first coroutine already set AssetLoaded, the final step is not repeated and
            // all coroutines are stopped instead.
            StopAllCoroutines();
        }
        //else load AsstBundle
        else
        {
            // This check requires all six flags, including version and song.
            if (VerLoaded && SongLoaded && EffectLoaded && SongPoint && FormulaLoded && PathLoaded)
            {
                Open.SetActive(true);
                BottomToolBar.SetActive(true);
                TopToolBar.SetActive(true);
                SongInfo.SetActive(true);
                Loading.SetActive(false);
                Destroy(Loading);
                AssetLoaded = true;
                MainCtrlComp.LoadFormula();
            }
            else
            {
                Debug.Log("Error!! Can not load AssetBundle!!!!");
                ShowErrorMsg(); 
            }
        }
    }
    #endregion

    /// <summary>
    /// Posts a "download failed, please check the network" message and flag 940 to
    /// ErrorFlagSingleton. It then stops every coroutine on this component, including the load
    /// sequence that called it.
    /// </summary>
    private void ShowErrorMsg()
    {
        Singleton<ErrorFlagSingleton>.instance().errorMessage = "下載失敗，請檢查網路狀態，謝謝!!";
        Singleton<ErrorFlagSingleton>.instance().errorFlag = 940;
        StopAllCoroutines();
    }
	
    /// <summary>
    /// The coroutine is started by name, so it can also be stopped by name, as well as by
    /// StopAllCoroutines.
    /// </summary>
    public void Retry()
    {
        StartCoroutine("RetryLoadAssetBundle");
    }

    //Destroy for garbige
    public void UnloadAllBundle()
    {
        // Unload(true) destroys the objects loaded from a bundle as well as the bundle data. Only
        // fields that still reference a request are touched.
        if (AssetFile != null)
            AssetFile.assetBundle.Unload(true);
        if (PointScore != null)
            PointScore.assetBundle.Unload(true);
        if (PathAsset != null)
            PathAsset.assetBundle.Unload(true);
        if (EffectBundle != null)
            EffectBundle.assetBundle.Unload(true);
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }
    //Destroy for global variable
    void OnDestroy()
    {
        // Clears the references held by this component, then requests a collection and an asset
        // unload so the released requests and textures can be freed.
        AssetFile = null;
        PointScore = null;
        FormulaAsset = null;
        PathAsset = null;
        EffectBundle = null;
        VersionText = null;
        MainCtrlComp = null;
        Texture_SongInfo = null;
        SongInfo = null;
        lyrics = null;
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }
}
