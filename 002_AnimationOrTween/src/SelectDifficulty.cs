/*
 * Behaviour depends on the host GameObject's name, which must be one of three difficulty buttons.
 * In Start, ImageButton_ui03022 and ImageButton_ui03023 find the object tagged Panel_easy_UIGrid,
 * cache its ButtonMainController and LoadMenuData, and hide lock sprite 01 or 02 respectively. On
 * click, ui03021, ui03022 and ui03023 call ButtonMainController.OpenButton with 0, 1 and 2. Any
 * other name does nothing in either method.
 */
using UnityEngine;

public class SelectDifficulty : MonoBehaviour {
	private GameObject Sprite_ui03011_1_1;
	private GameObject Particle_2;
	private GameObject Particle_3;
	private GameObject Panel_easy_UIGrid;
	private ButtonMainController ButtonMainControll;
	
	private LoadMenuData loadMenuData;  
	
	// Use this for initialization
	void Start () {
		if (this.gameObject.name=="ImageButton_ui03022"){
			
			Panel_easy_UIGrid=GameObject.FindGameObjectWithTag("Panel_easy_UIGrid");
			if(Panel_easy_UIGrid==null){print("#################################################" +
					" SelectDifficulty : NO Panel_easy_UIGrid");}
			ButtonMainControll = Panel_easy_UIGrid.GetComponent<ButtonMainController>();
			loadMenuData=Panel_easy_UIGrid.GetComponent<LoadMenuData>(); 
			
			
			GameObject Sprite_ui03009_SelectBtnLock_Obj=GameObject.Find("Sprite_ui03009_SelectBtnLock_01");
			// GameObject.Find returns only active objects, so the lock sprite must be active when
			// Start runs. Once it is hidden here, it can no longer be found by name.
			Sprite_ui03009_SelectBtnLock_Obj.SetActive(false);
		}else if(this.gameObject.name=="ImageButton_ui03023"){
			Panel_easy_UIGrid=GameObject.FindGameObjectWithTag("Panel_easy_UIGrid");
			if(Panel_easy_UIGrid==null){print("#################################################" +
					" SelectDifficulty : NO Panel_easy_UIGrid");}
			ButtonMainControll = Panel_easy_UIGrid.GetComponent<ButtonMainController>();
			loadMenuData=Panel_easy_UIGrid.GetComponent<LoadMenuData>(); 
			
			GameObject Sprite_ui03009_SelectBtnLock_Obj=GameObject.Find("Sprite_ui03009_SelectBtnLock_02");
			Sprite_ui03009_SelectBtnLock_Obj.SetActive(false);
		}
	}
	void OnClick()
	{
		if (this.gameObject.name=="ImageButton_ui03021")
		{
			
			// The panel lookup is repeated on every click, and nothing is cached in Start for
			// ImageButton_ui03021.
			Panel_easy_UIGrid=GameObject.FindGameObjectWithTag("Panel_easy_UIGrid");
			if(Panel_easy_UIGrid==null){print("#################################################" +
					" SelectDifficulty : NO Panel_easy_UIGrid");}
			ButtonMainControll = Panel_easy_UIGrid.GetComponent<ButtonMainController>();
			ButtonMainControll.OpenButton(0);
		}else if (this.gameObject.name=="ImageButton_ui03022"){
			
			Panel_easy_UIGrid=GameObject.FindGameObjectWithTag("Panel_easy_UIGrid");
			if(Panel_easy_UIGrid==null){print("#################################################" +
					" SelectDifficulty : NO Panel_easy_UIGrid");}
			ButtonMainControll = Panel_easy_UIGrid.GetComponent<ButtonMainController>();
			ButtonMainControll.OpenButton(1);
		}else if(this.gameObject.name=="ImageButton_ui03023"){
			
			Panel_easy_UIGrid=GameObject.FindGameObjectWithTag("Panel_easy_UIGrid");
			if(Panel_easy_UIGrid==null){print("#################################################" +
					" SelectDifficulty : NO Panel_easy_UIGrid");}
			ButtonMainControll = Panel_easy_UIGrid.GetComponent<ButtonMainController>();
			ButtonMainControll.OpenButton(2);
		}
	}
}
