/*
 * Pools the touch effects. setEffectAtlas assigns one atlas to the six template objects and then
 * calls LoadEffectAtlas. That method clones nine copies of each template under scene objects named
 * "Effect0" to "Effect8", hides them and records each in EffectDict by kind name plus slot. The
 * Create, Close and Change methods look up an entry by slot, reset its animation and show or hide
 * it. The Red, Blue end, Green end and Yellow effects also start CloseEffect, which hides them
 * after a fixed delay. EffectDict stays empty until setEffectAtlas runs, so any lookup before that
 * throws KeyNotFoundException.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class EffectMgr : MonoBehaviour {

    /// <summary>
    /// Set in Awake and nulled in OnDestroy, so it holds the most recently awakened instance.
    /// </summary>
    public static EffectMgr Effect;
    /// <summary>
    /// Templates cloned by LoadEffectAtlas; the Yellow sprite sits on a child object, so its atlas
    /// and animation are reached through FindChild.
    /// </summary>
    public GameObject Blue_Start, Blue_End, Green_Start, Green_End ,Red, Yellow;
    public bool EffectLoaded = false;
    /// <summary>
    /// Key is kind name plus slot digit, such as "Blue_S3"; the value holds the GameObject at [0]
    /// and its UISpriteAnimation at [1], and callers cast by that position.
    /// </summary>
    private Dictionary<string, List<object>> EffectDict = new Dictionary<string, List<object>>();
    /// <summary>
    /// Counts the closes scheduled per effect object, so CloseEffect can tell whether a newer close
    /// has replaced its own.
    /// </summary>
    private Dictionary<GameObject, int> CloseCount = new Dictionary<GameObject, int>();
    private string Platform = "Android";
    private int CreateID;

	void Awake () 
    {
        Effect = this;
	}   
 
    /// <summary>
    /// Must run before any Create, Close or Change call. A second call runs LoadEffectAtlas again,
    /// and Dictionary.Add throws ArgumentException on keys that already exist.
    /// </summary>
    public void setEffectAtlas(UIAtlas EffectAtlas)
    {
        Blue_Start.GetComponent<UISlicedSprite>().atlas = EffectAtlas;
        Blue_End.GetComponent<UISlicedSprite>().atlas = EffectAtlas;
        Green_Start.GetComponent<UISlicedSprite>().atlas = EffectAtlas;
        Green_End.GetComponent<UISlicedSprite>().atlas = EffectAtlas;
        Red.GetComponent<UISlicedSprite>().atlas = EffectAtlas;
        Yellow.transform.FindChild("SlicedSprite_animation_TouchEffect_Yellow").GetComponent<UISlicedSprite>().atlas = EffectAtlas;

        LoadEffectAtlas();
    }
    

    void LoadEffectAtlas()
    {
        // Slots 0 to 8 are the only valid TouchBtn values for every lookup below; other values
        // throw KeyNotFoundException.
        for (int i = 0; i < 9; i++)
        {
            GameObject Blue_S = (GameObject)Instantiate(Blue_Start);
            GameObject Blue_E = (GameObject)Instantiate(Blue_End);
            GameObject Green_S = (GameObject)Instantiate(Green_Start);
            GameObject Green_E = (GameObject)Instantiate(Green_End);
            GameObject RE = (GameObject)Instantiate(Red);
            GameObject YW = (GameObject)Instantiate(Yellow);

            // GameObject.Find only returns active objects and gives null when none match, and
            // tmp.transform then throws.
            GameObject tmp = GameObject.Find("Effect" + (i));

            Blue_S.transform.parent = tmp.transform;
            Blue_E.transform.parent = tmp.transform;
            Green_S.transform.parent = tmp.transform;
            Green_E.transform.parent = tmp.transform;
            RE.transform.parent = tmp.transform;
            YW.transform.parent = tmp.transform;

            Blue_S.transform.localPosition = new Vector3(0f, 0f, 0f);
            Blue_E.transform.localPosition = new Vector3(0f, 0f, 0f);
            Green_S.transform.localPosition = new Vector3(0f, 0f, 0f);
            Green_E.transform.localPosition = new Vector3(0f, 0f, 0f);
            RE.transform.localPosition = new Vector3(0f, 0f, 0f);
            YW.transform.localPosition = new Vector3(0f, 0f, 0f);

            // The Vector2 converts to a Vector3 with z set to 0.
            Blue_S.transform.localScale = new Vector2(256f, 256f);
            Blue_E.transform.localScale = new Vector2(256f, 256f);
            Green_S.transform.localScale = new Vector2(256f, 256f);
            Green_E.transform.localScale = new Vector2(256f, 256f);
            RE.transform.localScale = new Vector2(280f, 280f);
            // Yellow keeps unit scale because its visible sprite is the child found above.
            YW.transform.localScale = new Vector2(1f, 1f);

            // Clones start hidden and are only shown by the Create methods.
            Blue_S.SetActive(false);
            Blue_E.SetActive(false);
            Green_S.SetActive(false);
            Green_E.SetActive(false);
            RE.SetActive(false);
            YW.SetActive(false);

            EffectDict.Add("Blue_S" + i.ToString(), new List<object>() { Blue_S, Blue_S.GetComponent<UISpriteAnimation>() });
            EffectDict.Add("Blue_E" + i.ToString(), new List<object>() { Blue_E, Blue_E.GetComponent<UISpriteAnimation>() });
            EffectDict.Add("Green_S" + i.ToString(), new List<object>() { Green_S, Green_S.GetComponent<UISpriteAnimation>() });
            EffectDict.Add("Green_E" + i.ToString(), new List<object>() { Green_E, Green_E.GetComponent<UISpriteAnimation>() });
            EffectDict.Add("Red" + i.ToString(), new List<object>() { RE, RE.GetComponent<UISpriteAnimation>() });
            EffectDict.Add("Yellow" + i.ToString(), new List<object>() { YW, YW.transform.FindChild("SlicedSprite_animation_TouchEffect_Yellow").GetComponent<UISpriteAnimation>() });
            
        }
    }

    /// <summary>
    /// If the same effect is retriggered before this fires, only the latest call hides it.
    /// </summary>
    IEnumerator CloseEffect(GameObject Effect, float time)
    {
        int Count;
        CloseCount.TryGetValue(Effect, out Count);
        // For example, the first trigger stores 1 and a retrigger inside the wait stores 2; when
        // the first coroutine wakes, 2 is not 1, so it leaves the effect visible.
        CloseCount[Effect] = ++Count;
        // WaitForSeconds runs on scaled time, so while Time.timeScale is 0 the hide is held back.
        yield return new WaitForSeconds(time);
        if (CloseCount[Effect] == Count)
            Effect.SetActive(false);
    }

    /// <summary>
    /// Resets the animation before showing it, so a retrigger replays from the first frame, and
    /// hides it after 0.4 s.
    /// </summary>
    public void CreateRedEffect(int TouchBtn)
    {
        GameObject RedEffect = (GameObject)EffectDict["Red" + TouchBtn.ToString()][0];
        UISpriteAnimation RedAni = (UISpriteAnimation)EffectDict["Red" + TouchBtn.ToString()][1];

        RedAni.Reset();
        RedEffect.SetActive(true);
        StartCoroutine(CloseEffect(RedEffect, 0.4f));
    }
    /// <summary>
    /// Stays visible until CloseBlueEffect runs; ChangePosition moves it in the meantime.
    /// </summary>
    public void CreateBlueStartEffect(int TouchBtn)
    {
        GameObject BlueEffectStart = (GameObject)EffectDict["Blue_S" + TouchBtn.ToString()][0];
        UISpriteAnimation BlueStartAni = (UISpriteAnimation)EffectDict["Blue_S" + TouchBtn.ToString()][1];

        BlueStartAni.Reset();
        BlueEffectStart.SetActive(true);
    }
    /// <summary>
    /// Position is in world space, set through transform.position, unlike the local zero offset
    /// given at load time. Hidden again after 0.15 s.
    /// </summary>
    public void CreateBlueEndEffect(int TouchBtn, Vector3 Position)
    {
        GameObject BlueEffectEnd = (GameObject)EffectDict["Blue_E" + TouchBtn.ToString()][0];
        UISpriteAnimation BlueEndAni = (UISpriteAnimation)EffectDict["Blue_E" + TouchBtn.ToString()][1];
        BlueEffectEnd.transform.position = Position;
        BlueEndAni.Reset();
        BlueEffectEnd.SetActive(true);
        StartCoroutine(CloseEffect(BlueEffectEnd, 0.15f));
    }

    /// <summary>
    /// Stays visible until CloseGreenEffect runs.
    /// </summary>
    public void CreateGreenStartEffect(int TouchBtn)
    {
        GameObject GreenEffectStart = (GameObject)EffectDict["Green_S" + TouchBtn.ToString()][0];
        UISpriteAnimation GreenStartAni = (UISpriteAnimation)EffectDict["Green_S" + TouchBtn.ToString()][1];

        GreenStartAni.Reset();
        GreenEffectStart.SetActive(true);
    }
    /// <summary>
    /// Hides the effect without resetting it; the next CreateGreenStartEffect resets the animation.
    /// </summary>
    public void CloseGreenEffect(int TouchBtn)
    {
        GameObject GreenEffectStart = (GameObject)EffectDict["Green_S" + TouchBtn.ToString()][0];
     
        GreenEffectStart.SetActive(false);
    }    
    public void CloseBlueEffect(int TouchBtn)
    {
        GameObject BlueEffectStart = (GameObject)EffectDict["Blue_S" + TouchBtn.ToString()][0];
        BlueEffectStart.SetActive(false);
    }
    /// <summary>
    /// Hidden again after 0.15 s.
    /// </summary>
    public void CreateGrenEndEffetc(int TouchBtn)
    {
        GameObject GreenEffetcEnd = (GameObject)EffectDict["Green_E" + TouchBtn.ToString()][0];
        UISpriteAnimation GreenEndAni = (UISpriteAnimation)EffectDict["Green_E" + TouchBtn.ToString()][1];

        GreenEndAni.Reset();
        GreenEffetcEnd.SetActive(true);
        StartCoroutine(CloseEffect(GreenEffetcEnd, 0.15f));
    }

    /// <summary>
    /// Rotates the effect and restarts its animation but does not show it; CreateYellowEffect does
    /// that.
    /// </summary>
    public void ChangeEffectRotation(int TouchBtn ,Vector3 Rotation)
    {
        GameObject YellowEffetc = (GameObject)EffectDict["Yellow" + TouchBtn.ToString()][0];
        UISpriteAnimation YellowAni = (UISpriteAnimation)EffectDict["Yellow" + TouchBtn.ToString()][1];
        YellowEffetc.transform.localRotation = Quaternion.Euler(Rotation.x, Rotation.y, Rotation.z);

        YellowAni.Reset();
     
    }

    /// <summary>
    /// Does not reset the animation itself, so it relies on ChangeEffectRotation being called first
    /// for each touch.
    /// </summary>
    public void CreateYellowEffect(int TouchBtn)
    {
        GameObject YellowEffetc = (GameObject)EffectDict["Yellow" + TouchBtn.ToString()][0];

        YellowEffetc.SetActive(true);
        StartCoroutine(CloseEffect(YellowEffetc, 0.34f));
    
    }

    /// <summary>
    /// Moves the Blue start effect.
    /// </summary>
    public void ChangePosition(int TouchBtn, Vector3 Position)
    {
        GameObject BlueEffectStart = (GameObject)EffectDict["Blue_S" + TouchBtn.ToString()][0];
        BlueEffectStart.transform.position = Position;
    }

    /// <summary>
    /// Sets the static Effect to null even if another instance has awoken since. Clearing
    /// EffectDict releases the clone references before unused assets are unloaded.
    /// </summary>
    void OnDestroy()
    {
        EffectDict.Clear();
        Effect = null;
        Resources.UnloadUnusedAssets();
    }

}
