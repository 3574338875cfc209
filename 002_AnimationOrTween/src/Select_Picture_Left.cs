using UnityEngine;

public class Select_Picture_Left : MonoBehaviour {
	GameObject Select_Button_Grid;
	
	
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		Select_Button_Grid=GameObject.Find("Select_Button_Grid");
		if(Select_Button_Grid==null){print("#################################################" +
				" SelectDifficulty : NO Select_Button_Grid");}
		Vector3 a=new Vector3(0,0,0);
		// Each click moves the grid 200 units left with no bound.
		Select_Button_Grid.transform.localPosition+=new Vector3(-200,0,0);
	}
}
