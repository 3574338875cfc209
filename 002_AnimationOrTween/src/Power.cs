/*
 * Keeps the shared PowerOfHeart count in Avatar rising over time and shows it. Update counts down
 * to RepairPowerOfHeartTime, adds one point when that time passes and schedules the next point one
 * interval later. When the app regains focus or resumes, the same catch-up awards every interval
 * missed while it was away. Each path caps PowerOfHeart at POWER_LIMIT, shows "Full" in the timer
 * label at the cap, and writes "power/limit" to the power label only when the text differs. Start
 * must have found Label_Power and Label_Time before any of these run.
 */
using UnityEngine;

public class Power : MonoBehaviour {

    private GameObject PowerTimer;
    private UILabel Label_PowerTimer;

    private GameObject MyPower;
    private UILabel Label_Power;

    private int iamflag_BackFormHome;

    // Use this for initialization
    void Start()
    {
        MyPower = GameObject.Find("Label_Power");
        Label_Power = MyPower.GetComponent<UILabel>();

        PowerTimer = GameObject.Find("Label_Time");
        Label_PowerTimer = PowerTimer.GetComponent<UILabel>();

    }

    void OnApplicationFocus(bool focus)
    {

        if (focus == true)
        {

            // RepairPowerOfHeartTime is a string written by DateTime.ToString and read back with
            // Convert.ToDateTime, both in the current culture. Catch-up runs only when that due
            // time has already passed.
            if (System.DateTime.Now >
             System.Convert.ToDateTime(Singleton<Avatar>.instance().RepairPowerOfHeartTime))
            {
                System.TimeSpan time =
                System.DateTime.Now.Subtract(System.Convert.ToDateTime(Singleton<Avatar>.instance().RepairPowerOfHeartTime));

                double watchDiffTotalMinute = time.TotalMinutes;
                // POWER_RECOVER_TIME_LIMIT / 60 is integer division and gives the interval in
                // minutes: a limit of 300 gives 5. Being 11.5 minutes past due then gives
                // (int)(11.5 / 5) = 2.
                int getAddPower = (int)(watchDiffTotalMinute / (Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT / 60));
               
                // The +1 is the point that fell due at RepairPowerOfHeartTime itself, and the
                // truncated quotient counts the full intervals after it.
                Singleton<Avatar>.instance().PowerOfHeart += getAddPower + 1;

                // The remainder is taken of the same interval.
                double remainMinute = watchDiffTotalMinute % (Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT / 60);
                // With 11.5 minutes late at an interval of 5, remainMinute is 1.5, so the next
                // point comes 3.5 minutes from now.
                if (remainMinute > 0)
                {
                    // The next point is due when the interval that began remainMinute minutes ago
                    // runs out.
                    Singleton<Avatar>.instance().RepairPowerOfHeartTime =
                    System.DateTime.Now.AddMinutes(Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT / 60 - remainMinute).ToString();
                }

            }

            // The cap runs after the catch-up, so a long absence cannot leave PowerOfHeart above
            // POWER_LIMIT.
            if (Singleton<Avatar>.instance().PowerOfHeart >=
                Singleton<Avatar>.instance().POWER_LIMIT)
            {
                Label_PowerTimer.text = "Full";
                Singleton<Avatar>.instance().PowerOfHeart = Singleton<Avatar>.instance().POWER_LIMIT;
            }

             if (Label_Power.text !=
               Singleton<Avatar>.instance().PowerOfHeart.ToString() + "/"
               + Singleton<Avatar>.instance().POWER_LIMIT.ToString())
             {
                Label_Power.text = Singleton<Avatar>.instance().PowerOfHeart.ToString() + "/"
                + Singleton<Avatar>.instance().POWER_LIMIT.ToString();
             }

        }

    }

    /// <summary>
    /// Runs the same catch-up as OnApplicationFocus when the app resumes (pauseStatus false). Once
    /// one handler has moved the due time into the future, the other finds it not yet past and adds
    /// nothing.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus)
        {
            if (System.DateTime.Now >
             System.Convert.ToDateTime(Singleton<Avatar>.instance().RepairPowerOfHeartTime))
            {
                System.TimeSpan time =
                    System.DateTime.Now.Subtract(System.Convert.ToDateTime(Singleton<Avatar>.instance().RepairPowerOfHeartTime));

                double watchDiffTotalMinute = time.TotalMinutes;

                // The same interval in minutes, e.g. 12 minutes late at 5 gives 2 + 1 = 3 points.
                int getAddPower = (int)(watchDiffTotalMinute / (Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT / 60));

                Singleton<Avatar>.instance().PowerOfHeart += getAddPower + 1;

                double remainMinute = watchDiffTotalMinute % (Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT / 60);
                if (remainMinute > 0)
                {
                    Singleton<Avatar>.instance().RepairPowerOfHeartTime =
                        System.DateTime.Now.AddMinutes(Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT / 60 - remainMinute).ToString();
                }
            }

            if (Singleton<Avatar>.instance().PowerOfHeart >=
                Singleton<Avatar>.instance().POWER_LIMIT)
            {
                Label_PowerTimer.text = "Full";
                Singleton<Avatar>.instance().PowerOfHeart = Singleton<Avatar>.instance().POWER_LIMIT;
            }

            if (Label_Power.text !=
              Singleton<Avatar>.instance().PowerOfHeart.ToString() + "/"
              + Singleton<Avatar>.instance().POWER_LIMIT.ToString())
            {
                Label_Power.text = Singleton<Avatar>.instance().PowerOfHeart.ToString() + "/"
                + Singleton<Avatar>.instance().POWER_LIMIT.ToString();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Singleton<Avatar>.instance().PowerOfHeart < Singleton<Avatar>.instance().POWER_LIMIT)
        {
            // LeftTime is the time left until the next point. The countdown only runs while
            // PowerOfHeart is below the limit.
            Singleton<Avatar>.instance().LeftTime =
            System.Convert.ToDateTime(Singleton<Avatar>.instance().RepairPowerOfHeartTime).
            Subtract(System.DateTime.Now);
            // Substring(3, 5) takes the minutes and seconds from the TimeSpan text, so
            // "00:04:59.1234567" shows as "04:59". It relies on the text starting with two hour
            // digits, with no day part or minus sign.
            Label_PowerTimer.text = Singleton<Avatar>.instance().LeftTime.ToString().Substring(3, 5);

            // When the due time passes, one point is added this frame. The next due time is set a
            // full interval from now only while still below the limit, so no countdown is
            // scheduled at the cap.
            if (Singleton<Avatar>.instance().LeftTime <= System.TimeSpan.Zero)
            {
                Singleton<Avatar>.instance().PowerOfHeart += 1;

                if (Singleton<Avatar>.instance().PowerOfHeart < Singleton<Avatar>.instance().POWER_LIMIT)
                {
                    int addTime = Singleton<Avatar>.instance().POWER_RECOVER_TIME_LIMIT / 60;
                    Singleton<Avatar>.instance().RepairPowerOfHeartTime =
                        System.DateTime.Now.AddMinutes(addTime).ToString();
                }
            }


        }

        if (Singleton<Avatar>.instance().PowerOfHeart >=
          Singleton<Avatar>.instance().POWER_LIMIT)
        {
            Label_PowerTimer.text = "Full";
            Singleton<Avatar>.instance().PowerOfHeart = Singleton<Avatar>.instance().POWER_LIMIT;
        }

        if (Label_Power.text !=
          Singleton<Avatar>.instance().PowerOfHeart.ToString() + "/"
          + Singleton<Avatar>.instance().POWER_LIMIT.ToString())
        {
            Label_Power.text = Singleton<Avatar>.instance().PowerOfHeart.ToString() + "/"
            + Singleton<Avatar>.instance().POWER_LIMIT.ToString();
        }


    }

    /// <summary>
    /// Drops both label references and asks Unity to unload assets that nothing refers to any more.
    /// </summary>
    void OnDestroy()
    {
        Label_Power = null;
        Label_PowerTimer = null;
        Resources.UnloadUnusedAssets();
    }

}
