using UnityEngine;

public class Select_Picture_Left : MonoBehaviour {
	GameObject Button_Enable;
	
	
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Button_Enable=GameObject.Find("Select_Button_Grid");
		if(Button_Enable==null){print("#################################################" +
				" SelectDifficulty : NO Select_Button_Grid");}
		Vector3 a=new Vector3(0,0,0);
		// Each click moves the grid 200 units left with no bound.
		Button_Enable.transform.localPosition+=new Vector3(-200,0,0);
	}
}
