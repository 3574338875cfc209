/*
 * Holds shared stage data, and its private constructor lets Singleton create the single instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class StageInfo : Singleton<StageInfo> {

	private StageInfo(){}
	public int SectionNum;
	public int[] Evy_Section_Object_Num;

	public List<string> Global_StageInfoArray = new List<string>();
	public List<string> Global_StagePictureInfoArray = new List<string>();

}
