/*
 * Loads four JSON tables from Resources in Awake, keeping only chosen columns of each row as
 * strings, and answers the menu's lookups from them. The lookups cover section button pictures by
 * index, stage counts per difficulty, and icon names, sizes and "HIT_ICON" rows by ID.
 * GiveSongSerialNum ties the tables together: it maps a section and button to a stage row and
 * filters that stage's songs by today's date. It then passes the songs and the matching finish row
 * to the button's ButtonController, so every lookup depends on Awake having run.
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;

public class LoadMenuData : MonoBehaviour
{
	//Button名子為 : button_item_按鈕位置順序
  List<List<string>> StringList_Songlist;
  /// <summary>
  /// Each row keeps only the columns listed in its GetRow string, in that order. For Stage,
  /// "0;1;13" makes row[1] source column 1, the difficulty, and row[2] source column 13, the song
  /// IDs.
  /// </summary>
  List<List<string>> StringList_Stage;
  List<List<string>> StringList_FinishInfo;
  List<List<string>> StringList_FinishPictureInfo;
  List<List<string>> StringList_SectionBtnPictureInfo;

  string StageJson = "Stage";
  string SectionBtnPictureJson = "Section_Table";

  //讀取方式二：用getrow讀，需要讀幾行寫數字(從0開始，用;作區隔)
  string GetRow_Songlist = "1;2;3;4;5;6;7";
  /// <summary>
  /// Songlist keeps source columns 1 to 7, so row[5] and row[6], the enable and disable dates, are
  /// source columns 6 and 7.
  /// </summary>
  string GetRow_Stage = "0;1;13";
  /// <summary>
  /// FinishInfo reads the same Stage file with other columns, so its rows line up with
  /// StringList_Stage index for index.
  /// </summary>
  string GetRow_FinishInfo = "2;3;4;5;6;7;8;9;10;11;12";
  /// <summary>
  /// For icons, row[0] is the ID, [1] is source column 2 (the picture), [3] is source column 4 (the
  /// tag) and [4] is source column 7 (the size).
  /// </summary>
  string GetRow_FinishPictureInfo = "0;2;3;4;7";
  string GetRow_SectionBtnPictureInfo = "0;2;3;4;1";

	// Use this for initialization
	void Awake ()
	{
    // The section, stage, song and icon tables are loaded; the stage table also gives the finish info.
    if (GetRow_SectionBtnPictureInfo != string.Empty)//讀取方式二：用getrow讀，需要讀幾行寫數字(從0開始，用;作區隔)
    {
      // Only this table is guarded by a non-empty column string; the other loads always run.
      StringList_SectionBtnPictureInfo = getInfo(SectionBtnPictureJson, GetRow_SectionBtnPictureInfo);
    }
    StringList_Stage = getInfo(StageJson, GetRow_Stage);
    StringList_Songlist = getInfo("Songlist", GetRow_Songlist);
    StringList_FinishInfo = getInfo(StageJson, GetRow_FinishInfo);
    StringList_FinishPictureInfo = getInfo("Icon_Table", GetRow_FinishPictureInfo);
	}
  void Start()
  {
  }

  public int CountSectionItemNum() {
    return StringList_SectionBtnPictureInfo.Count;
  }

  public string GetDiffPictureName(int num) {
    // With "0;2;3;4;1", indexes 1 to 4 here hold source columns 2, 3, 4 and 1.
    return StringList_SectionBtnPictureInfo[num][1];
  }

  public string GetDiffFramePictureName(int num)
  {
      return StringList_SectionBtnPictureInfo[num][2];
  }

  public string GetDiffSpecialShowName(int num)
  {
      return StringList_SectionBtnPictureInfo[num][3];
  }

  public string GetDiffButtonName(int num)
  {
      return StringList_SectionBtnPictureInfo[num][4];
  }

  //計算這個section有幾個button(等於有幾種結尾)
  public int CountItem(int diff)
  {
    int ItemNum = 0;
    // Counts the Stage rows whose column [1], parsed as an int, equals diff.
    for (int Dimension1 = 0; Dimension1 < StringList_Stage.Count; Dimension1++)
    {
      if (System.Convert.ToInt32(StringList_Stage[Dimension1][1]) == diff)
      {
        ItemNum++;
      }
    }

    return ItemNum;
  }

  //find東東滴照片大小
  public string GetPictureSize(string num)
  {
    string ret = null;

    // A linear scan that keeps the last matching row and returns null if no ID matches.
    // GetPictureNum works the same way.
    foreach (List<string> item in StringList_FinishPictureInfo)
    {
      if (item[0] == num)
      {
        ret = item[4];
      }
    }

    return ret;
  }

  //找照片
  public string GetPictureNum(string num)
  {
    string ret = null;

    foreach (List<string> item in StringList_FinishPictureInfo)
    {
      if (item[0] == num)
      {
        ret = item[1];
      }
    }

    return ret;
  }

  //找可以放按鈕的位置們
  public List<List<string>> GetSelectButtons()
  {
    List<List<string>> ret = new List<List<string>>();

    foreach (List<string> item in StringList_FinishPictureInfo)
    {
      if (item[3] == "HIT_ICON")
      {
        // The table's own row lists are added, so edits to the returned rows change the table.
        ret.Add(item);
      }
    }

    return ret;
  }

  //製造數字字串(當字串小於10時會把他變成0*,否則是*)
  string UnionCountName(int num)
  {
    string ret = null;

    // For example, 3 becomes "03" and 12 becomes "12".
    if (num < 10)
    {
      ret = "0" + num.ToString();
    }

    else
    {
      ret = num.ToString();
    }

    return ret;
  }

  //需要在menu放歌給button，所以找出來放到function裡return出去給放歌用
  public void GiveSongSerialNum(int Section, int now_button_num)
  {
    int index = 0;
    if (Section > 0)
    {
      // Button indexes restart in each section, so the counts of earlier sections are summed. With
      // counts 4 and 5, section 2 button 1 reaches row 10.
      for (int i = 0; i < Section; i++)
      {
        index += Singleton<StageInfo>.instance().Evy_Section_Object_Num[i];
      }
    }
    //找到目標button的位置，方便下面找符合條件的歌曲
    GameObject target_OK = GameObject.Find("Button_item_" + UnionCountName(Section) + "_" + UnionCountName(now_button_num));
    // The button name is built like "Button_item_01_03". If no such button exists, nothing is
    // assigned.
    if (target_OK == null)
    {
      print("############################################################## NO Button : Button_item_easy_" + now_button_num.ToString());
      return;
    }
    //找出這個button裡的所有SongID集合
    string[] splitString = StringList_Stage[index + now_button_num][2].Split('|');
    // Column [2] holds song IDs separated by '|', so "3|7" gives IDs 3 and 7.
    int[] SongIDArray = new int[splitString.Length];
    for (int i = 0; i < splitString.Length; i++)
    {
      SongIDArray[i] = System.Convert.ToInt32(splitString[i]);
    }
    //找出這個button裡符合日期的歌曲集合
    List<List<string>> SongOK_List = new List<List<string>>();
    foreach (int item in SongIDArray)
    {
      // IDs are 1-based row positions: ID 3 reads Songlist row index 2.
      int EnableDate = System.Convert.ToInt32(StringList_Songlist[item - 1][5]);

      int DisableDate = System.Convert.ToInt32(StringList_Songlist[item - 1][6]);
      // In yyMMdd form the integers sort in calendar order. A song is kept from its enable date up
      // to, but not including, its disable date.
      int TodayDate = System.Convert.ToInt32(System.DateTime.Now.ToString("yyMMdd"));

      if (TodayDate >= EnableDate && TodayDate < DisableDate)
      {//沒有在range內就不集合
        SongOK_List.Add(StringList_Songlist[item - 1]);
      }
    }

    List<string> StageElement = new List<string>();
    StageElement = StringList_FinishInfo[index + now_button_num];//一個單位

    ButtonController btn = target_OK.GetComponent<ButtonController>();

    btn.GetButtonData(SongOK_List, StageElement);
  }

  List<List<string>> getInfo(string textName, string row)
  {
    // The text asset is loaded from "data/<name>/<name>". Each JSON element must be an array, and
    // cells that are not strings become null.
    TextAsset text = Resources.Load("data/" + textName + "/" + textName) as TextAsset;
    string strJsonData = text.text;
    string[] splitString = row.Split(';');
    int[] row_int = new int[splitString.Length];

    for (int i = 0; i < splitString.Length; i++)
    {
      row_int[i] = System.Convert.ToInt32(splitString[i]);
    }
    List<List<string>> ret = new List<List<string>>();

    List<object> json = Json.Deserialize(strJsonData) as List<object>;
    foreach (List<object> item1 in json)
    {
      List<string> tmp = new List<string>();
      for (int i = 0; i < splitString.Length; i++)
      {
        tmp.Add(item1[row_int[i]] as string);
      }
      ret.Add(tmp);
    }

    return ret;
  }
}
