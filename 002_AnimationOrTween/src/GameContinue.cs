/*
 * When pressed, hides the "Panel_STOP" panel, plays a click sound, and shows the UIReciprocal
 * prefab beside the panel with a ready sound, destroying the prefab after 3 seconds.
 */
using UnityEngine;

public class GameContinue : MonoBehaviour {

    private GameObject Stop_Panel;

	void Awake ()
    {
        // GameObject.Find only returns active objects, so the panel must be active when this Awake
        // runs.
        Stop_Panel = GameObject.Find("Panel_STOP");
	}

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            AudioController.AudioMgr.PlaySound("02_buttom");
            Stop_Panel.SetActive(false);
            ShowReciprocal();
        }
    }

    void ShowReciprocal()
    {
        GameObject Reciprocal = (GameObject)Instantiate(Resources.Load("Prefabs/Scene/UIReciprocal"));
        // The prefab is parented to the panel's parent so that it stays visible after the panel is
        // hidden.
        Reciprocal.transform.parent = Stop_Panel.transform.parent;
        Reciprocal.transform.localScale = new Vector3(1f, 1f, 1f);
        AudioController.AudioMgr.PlaySound("04_ready");
        Destroy(Reciprocal,3f);
    }


}
