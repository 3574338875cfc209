/*
 * At Start, writes "finished/total" for section BtnSection into this object's UILabel. Finished
 * counts Avatar.PlayerStageInfo rows whose [0] equals the section and whose [3] equals 1. Total
 * comes from LoadMenuData.CountItem on Panel_easy_UIGrid, so GiveBtnSectionNum must be called
 * before Start.
 */
using UnityEngine;

public class Section_GetOverStage_Num : MonoBehaviour {

	public int BtnSection;
	
	// Use this for initialization
	public void GiveBtnSectionNum(int num)
	{
		BtnSection=num;
	}
	int CountFinishStage(int section)
	{
		int num=0;
		for (int i=0;i<Singleton<Avatar>.instance().PlayerStageInfo.Count;i++)
		{
			if(Singleton<Avatar>.instance().PlayerStageInfo[i][0] == section && Singleton<Avatar>.instance().PlayerStageInfo[i][3] == 1)
			{
				num++;
			}
		}
		return num;
	}
	void Start () {
		GameObject Panel_easy_UIGrid=GameObject.Find("Panel_easy_UIGrid");
		LoadMenuData loadMenuData=Panel_easy_UIGrid.GetComponent<LoadMenuData>();
		UILabel thislabel=gameObject.GetComponent<UILabel>();
		thislabel.text = CountFinishStage(BtnSection).ToString()+"/"+ loadMenuData.CountItem(BtnSection).ToString();
	}
	

}
