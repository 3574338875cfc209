/*
 * Runs the results screen as a timed reveal. Start plays the background music, fills five
 * condition labels from the avatar's stage info and hides every result element. StrartShowResult
 * starts a chain that moves forward only through name-based StartCoroutine and Invoke calls. The
 * chain shows the condition rows, then the counting score, then the new-record badge, then the
 * stars, and then the success or failure banner. Renaming any step method stops the chain at that
 * step.
 */
using UnityEngine;
using System.Collections;
using System;

using System.Collections.Generic;

public class FinalScenes : MonoBehaviour {

    GameObject Score_Label;
    GameObject Score_Object;
    GameObject New_Record;

    GameObject StarLevel_1;
    GameObject StarLevel_2;
    GameObject StarLevel_3;

    GameObject Success;
    GameObject SuccessEffect;
    GameObject Failed;
    
    GameObject Clear_Effect;
    GameObject TopScroeEffect;


    GameObject Fail_Effect;
    GameObject FireworkRain;

    List<GameObject> ResultList = new List<GameObject>();

    void Awake()
    {
        // Asks Unity to unload assets that nothing references any more, both on entering the scene
        // and again in OnDestroy.
        Resources.UnloadUnusedAssets();

    }

	void Start () {
        MusicController.MusicMgr.PlayBackgroundMusic("10_Total_bg", true, 0, 0); 
        
        ResultList.Add(GameObject.Find("Condition1"));
        ResultList.Add(GameObject.Find("Condition2"));
        ResultList.Add(GameObject.Find("Condition3"));
        ResultList.Add(GameObject.Find("Condition4"));
        ResultList.Add(GameObject.Find("Condition5"));

        FireworkRain = GameObject.Find("HpMax_FireworkRain");
        FireworkRain.SetActive(false);

        GameObject.Find("Cond_Label_1").GetComponent<UILabel>().text = Singleton<Avatar>.instance().AvatarStageInfo["Max_Combo"].ToString();
        GameObject.Find("Cond_Label_2").GetComponent<UILabel>().text = Singleton<Avatar>.instance().AvatarStageInfo["Perfect"].ToString();
        GameObject.Find("Cond_Label_3").GetComponent<UILabel>().text = Singleton<Avatar>.instance().AvatarStageInfo["Good"].ToString();
        GameObject.Find("Cond_Label_4").GetComponent<UILabel>().text = Singleton<Avatar>.instance().AvatarStageInfo["Bad"].ToString();
        GameObject.Find("Cond_Label_5").GetComponent<UILabel>().text = Singleton<Avatar>.instance().AvatarStageInfo["Miss"].ToString();

        Score_Object = GameObject.Find("ScoreObject");
        Score_Label = GameObject.Find("Label_score");
        New_Record = GameObject.Find("Sprite_ui05013");
        TopScroeEffect = GameObject.Find("ScoreFirework");

        StarLevel_1 = GameObject.Find("SartLevel1");
        StarLevel_2 = GameObject.Find("SartLevel2");
        StarLevel_3 = GameObject.Find("SartLevel3");


        Success = GameObject.Find("Stage_Succes");
        Failed = GameObject.Find("Stage_Faild");


        // Hiding comes after all the lookups because GameObject.Find returns only active objects.
        // From here on, the cached references are the only way to reach these elements.
        ResultList[0].SetActive(false);
        ResultList[1].SetActive(false);
        ResultList[2].SetActive(false);
        ResultList[3].SetActive(false);
        ResultList[4].SetActive(false);

        Score_Object.SetActive(false);
        New_Record.SetActive(false);
        TopScroeEffect.SetActive(false);
        StarLevel_1.SetActive(false);
        StarLevel_2.SetActive(false);
        StarLevel_3.SetActive(false);

        Success.SetActive(false);
        Failed.SetActive(false);
   }



    public void StrartShowResult()
    {
        StartCoroutine("ShowResultStart");
    }

    IEnumerator ShowResultStart()
    {

        int Index = 0;
        // Each pass reveals one row with a sound and then waits 0.3 s. With five rows this takes
        // about 1.5 s before the extra sound and the score step.
        while (Index < ResultList.Count)
        {
			
			AudioController.AudioMgr.PlaySound("12_EndShow", false);

            ResultList[Index].SetActive(true);
            yield return new WaitForSeconds(0.3f);
            Index++;
        }
		
		AudioController.AudioMgr.PlaySound("12_EndShow", false);
		
        Invoke("ShowScoreIcon", 0.3f);
    }


    void ShowScoreIcon()
    {
        Score_Object.SetActive(true);
        StartCoroutine("ShowScore");
    }


    IEnumerator ShowScore()
    {
        UILabel ScoreCount = Score_Label.GetComponent<UILabel>();

        // The count-up step depends on the score: below 10000 it stays 512, 10000 to 30000 gives
        // 1024, 30001 to 70000 gives 2048, and anything above that gives 4096.
        int ScoreBase = 512;

        if ( 10000 <= Singleton<Avatar>.instance().AvatarStageInfo["Score"] && Singleton<Avatar>.instance().AvatarStageInfo["Score"] <= 30000)
        {
            ScoreBase = 1024;
        }
        else if ( 30000 < Singleton<Avatar>.instance().AvatarStageInfo["Score"] && Singleton<Avatar>.instance().AvatarStageInfo["Score"] <= 70000)
        {
            ScoreBase = 2048;
        }
        else if (70000 < Singleton<Avatar>.instance().AvatarStageInfo["Score"])
        {
            ScoreBase = 4096;
        }

        int i=0;
        // Each pass waits at least one frame. For example, a score of 25000 with step 1024 shows
        // 0, 1024, ... 24576 over 25 passes, and then the line after the loop writes the exact
        // 25000.
        while (i <= Singleton<Avatar>.instance().AvatarStageInfo["Score"])
        {
            yield return new WaitForSeconds(0.0001f);
            ScoreCount.text = i.ToString();
            i+=ScoreBase;
        }
        ScoreCount.text = Singleton<Avatar>.instance().AvatarStageInfo["Score"].ToString();
        Invoke("ShowNewRecordIcon", 0.3f);
    }


    void ShowNewRecordIcon()
    {
		
		AudioController.AudioMgr.PlaySound("12_EndShow", false);
		
        // The badge and the score fireworks appear only when NewRecord is the string "0"; the star
        // step follows either way.
        if (Singleton<Avatar>.instance().NewRecord == "0")
        {
            TopScroeEffect.SetActive(true);
            New_Record.SetActive(true);
        }
        Invoke("ShowStar", 0.3f);
    }

    /// <summary>
    /// Shows one star per call and re-invokes itself 0.4 s later, tracking progress by which stars
    /// are already active. For StarLevel 3, call 1 shows star 1 and schedules ShowResult in 1.3 s.
    /// Call 2 skips star 1 and shows star 2. Call 3 skips both, shows star 3 with the firework
    /// rain, and then schedules ShowResult in 0.3 s. For StarLevel 0 only i = 0 runs, which does
    /// nothing, so ShowResult follows directly.
    /// </summary>
    void ShowStar()
    {

        for (int i = 0; i <= Singleton<Avatar>.instance().AvatarStageInfo["StarLevel"]; ++i)
        {

            if (i == 1)
            {
                if (!StarLevel_1.active)
                {
				
					AudioController.AudioMgr.PlaySound("13_EndStar", false);
					
                    StarLevel_1.SetActive(true);
	                Invoke("ShowResult", 1.3f);

                    if (i != 3)
                    {
                        Invoke("ShowStar", 0.4f);
                        return;
                    }
                }
                else
                    continue;

            }
            else if (i == 2)
            {
                if (!StarLevel_2.active)
                {
				
					AudioController.AudioMgr.PlaySound("13_EndStar", false);
					
                    StarLevel_2.SetActive(true);

                    if (i != 3)
                    {
                        Invoke("ShowStar", 0.4f);
                        return;
                    }
                }
                else
                    continue;
            }
            else if (i == 3)
			{
				
				FireworkRain.SetActive(true);
				
				AudioController.AudioMgr.PlaySound("13_EndStar", false);

                StarLevel_3.SetActive(true);
			}

         }


        Invoke("ShowResult", 0.3f);
    }


    /// <summary>
    /// This can run twice: once from the star-1 branch and once after the last star pass. Each run
    /// only sets one banner active.
    /// </summary>
    void ShowResult()
    {
        int StarLevel =  Singleton<Avatar>.instance().AvatarStageInfo["StarLevel"];
        if ( StarLevel >= 1)
        {
            Success.SetActive(true);
        }
        else
        {
            Failed.SetActive(true);
        }
    }

    void OnDestroy()
    {
        ResultList.Clear();

        System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }
	
}
