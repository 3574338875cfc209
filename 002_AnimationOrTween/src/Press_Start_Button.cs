/*
 * A click on the start button plays a sound and restarts a particle effect. After 0.3 s, ClosePage
 * asks AvatarInfoMgr to send the pre-play game info, but only while the Avatar singleton's
 * PowerOfHeart is above zero.
 */
using UnityEngine;

public class Press_Start_Button : MonoBehaviour {
    private GameObject ButtonClick_wave1_yellow_03054 = null;

    // Use this for initialization
    void Start()
    {
        ButtonClick_wave1_yellow_03054 = GameObject.Find("ButtonClick_wave1_yellow_03054");
        if (ButtonClick_wave1_yellow_03054 == null)
        {
            print("################################################# ButtonClick_wave1_yellow_03054 : NO ButtonClick_wave1_yellow_03054");
        }
        ButtonClick_wave1_yellow_03054.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void OnClick()
    {
        AudioController.AudioMgr.PlaySound("02_buttom");

        ButtonClick_wave1_yellow_03054.SetActive(true);
        ParticleSystem particle = ButtonClick_wave1_yellow_03054.GetComponent<ParticleSystem>();
        particle.Clear();
        particle.Play(true);
        // Cancelling first keeps rapid clicks from queuing several ClosePage calls.
        CancelInvoke("ClosePage");
        Invoke("ClosePage", 0.30f);
    }
    private void ClosePage()
    {
        // Zero or negative PowerOfHeart sends nothing and is set to 0, so a negative value becomes
        // 0.
        if (Singleton<Avatar>.instance().PowerOfHeart > 0)
        {
            GameObject AvatarInfoMgrObj = GameObject.Find("AvatarInfo_DDO");
            AvatarInfoMgr avatarInfoMgr = AvatarInfoMgrObj.GetComponent<AvatarInfoMgr>();
            avatarInfoMgr.CBSendPreParingPlayGameInfo();
        }
        else
            Singleton<Avatar>.instance().PowerOfHeart = 0;


    }
}
