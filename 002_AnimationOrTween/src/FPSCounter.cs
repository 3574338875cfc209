/*
 * Measures the frame rate every frame from real time, shows it on a label and, while recording is
 * switched on, adds each frame to one of six rate bands. Start must run first, because it fills
 * the band dictionary with the zero counts that SetFPSCount, GetFPSCounts and CalFPSType look up.
 * CalFPSType turns the band counts into the share of frames under 40 fps.
 */
using UnityEngine;
using System.Collections.Generic;

public class FPSCounter : MonoBehaviour
{
	public static bool bShowFPS = true;
    private short[] asCounts_;

    UILabel FPSLabel;
    float frameTime;
    float lastRealtime;
    float count;
    int frames;

    bool bCal_ = false;
    short sSongID_ = 0;

    Dictionary<eFPSRate, short> dicFPSCount = new Dictionary<eFPSRate, short>();

    public short[] GetFPSCounts
    {
        get
        {
            // The array is built on the first read only, and slot i holds the band whose enum
            // value is i. Later reads return that same array, so frames counted since then do not
            // appear in it.
            if (asCounts_ == null)
            {
                asCounts_ = new short[6];
                for (int i = 0; i <= (int)eFPSRate.eMoreThan60; ++i)
                {
                    asCounts_[i] = dicFPSCount[(eFPSRate)i];
                }
            }

            return asCounts_;
        }
    }

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i <= (int)eFPSRate.eMoreThan60; ++i)
        {
            dicFPSCount.Add((eFPSRate)i, 0);
        }

        FPSLabel = GameObject.Find("FPSLabel").GetComponent<UILabel>();
    }

    // Update is called once per frame
    void Update()
    {
        if (FPSLabel == null)
        {
            return;
        }

        // Gap since the previous frame in real time, so pausing or changing Time.timeScale does
        // not distort it; on the very first frame lastRealtime is 0 and the gap is the whole time since
        // start-up.
        frameTime = Time.realtimeSinceStartup - lastRealtime;
        lastRealtime = Time.realtimeSinceStartup;
        count += 1 / frameTime;
        frames++;

        if (bCal_)
        {
            SetFPSCount(1 / frameTime);
        }

        // count and frames are reset at the end of every Update, so this is just 1/frameTime for
        // the current frame. For example, a 0.02 s gap shows "50.00".
        float fpsnow = count / frames;

        FPSLabel.text = fpsnow.ToString("f2");
        count = 0;
        frames = 0;
    }

    /// <summary>
    /// Lower bounds are inclusive: exactly 24 lands in e24_30 and exactly 60 lands in eMoreThan60.
    /// </summary>
    private void SetFPSCount(float fFPS)
    {
        // Check fps in what level.
        if (fFPS < 24.0f)
        {
            ++dicFPSCount[eFPSRate.eLessThan24];
        }
        else if (fFPS >= 24.0f && fFPS < 30.0f)
        {
            ++dicFPSCount[eFPSRate.e24_30];
        }
        else if (fFPS >= 30.0f && fFPS < 40.0f)
        {
            ++dicFPSCount[eFPSRate.e30_40];
        }
        else if (fFPS >= 40.0f && fFPS < 50.0f)
        {
            ++dicFPSCount[eFPSRate.e40_50];
        }
        else if (fFPS >= 50.0f && fFPS < 60.0f)
        {
            ++dicFPSCount[eFPSRate.e50_60];
        }
        else
        {
            ++dicFPSCount[eFPSRate.eMoreThan60];
        }
    }

    public bool bStartCal
    {
        set
        {
            bCal_ = value;
        }
    }

    public short sSongID
    {
        get
        {
            return sSongID_;
        }
        set
        {
            sSongID_ = value;
        }
    }

    public void CalFPSType()
    {
        int iTotalCount = dicFPSCount[eFPSRate.eLessThan24] + dicFPSCount[eFPSRate.e24_30] + dicFPSCount[eFPSRate.e30_40] + dicFPSCount[eFPSRate.e40_50] + dicFPSCount[eFPSRate.e50_60] + dicFPSCount[eFPSRate.eMoreThan60];
        int iLessThan40Total = dicFPSCount[eFPSRate.eLessThan24] + dicFPSCount[eFPSRate.e24_30] + dicFPSCount[eFPSRate.e30_40];
        // This is the share of recorded frames under 40 fps; for example, 3 of 200 gives 0.015.
        // With no recorded frames it is 0/0, which is NaN in float, so neither threshold test
        // below passes.
        float fRate = (float)iLessThan40Total / (float)iTotalCount;

        if (fRate >= 0.05f)
        {
        }
        else if (fRate >= 0.01f)
        {
        }
    }
}
