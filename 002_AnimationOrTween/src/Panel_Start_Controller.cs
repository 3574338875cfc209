/*
 * Holds private GameObject references for a start panel's labels, plus five paired condition
 * labels and condition sprites. Start has an empty body, so the component sets nothing up when it
 * starts.
 */
using UnityEngine;

public class Panel_Start_Controller : MonoBehaviour {

    private GameObject Label_Album;
    private GameObject Label_Author;
    private GameObject Label_BPM;
    private GameObject Label_Select;
    private GameObject Label_StageNo;
    private GameObject Label_condition1;
    private GameObject Label_condition2;
    private GameObject Label_condition3;
    private GameObject Label_condition4;
    private GameObject Label_condition5;
    private GameObject Sprite_condition1;
    private GameObject Sprite_condition2;
    private GameObject Sprite_condition3;
    private GameObject Sprite_condition4;
    private GameObject Sprite_condition5;

	// Use this for initialization
	void Start () {
		
	}
}
