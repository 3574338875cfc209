/*
 * Builds the nine touch buttons' visuals in Awake. For each object TouchBtn0 to TouchBtn8 it
 * creates a Fly_Button prefab from Resources and a copy of Advance_Icon, and parents both under
 * that button. The copy is centred on the button at scale 172, and both are named after the
 * button.
 */
using UnityEngine;

public class MainTouchButton : MonoBehaviour
{

    public GameObject Advance_Icon;


	void Awake ()
	{
	
        for (int i = 0; i < 9; i++)
        {

            GameObject BtnIconPrefabs = (GameObject)Instantiate(Resources.Load("Prefabs/UI/Fly_Button"));
            GameObject AdvacePrefab = (GameObject)Instantiate(Advance_Icon);
            // GameObject.Find only returns active objects, so each TouchBtn must be active when
            // Awake runs.
            GameObject PanelBtn = GameObject.Find("TouchBtn" + i);
            BtnIconPrefabs.transform.parent = PanelBtn.transform;
            AdvacePrefab.transform.parent = PanelBtn.transform;
            AdvacePrefab.transform.position = PanelBtn.transform.position;
            AdvacePrefab.transform.localScale = new Vector3(172, 172, 0);
            BtnIconPrefabs.name = PanelBtn.name + "_Icon";
            AdvacePrefab.name = PanelBtn.name + "_Advance";
            
        }
	}
	

    void OnDestroy()
    {
        Advance_Icon = null;
    }
}
