/*
 * Parses a song's hit-point table from a JSON text asset into one dictionary per row and publishes
 * itself through the static Load_Point. CacheAssetBundle_Point is the entry point: it stores the
 * asset that gatMusicPointList reads and replaces PointDict with the result. LoadedFlag turns true
 * once a parse completes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LoadHitPoint : MonoBehaviour {


    private string MusicPointJson;
    private TextAsset textFile;
    public List<Dictionary<string, object>> PointDict = new List<Dictionary<string, object>>();
    public static LoadHitPoint Load_Point;
    public bool LoadedFlag = false;

    void Awake()
    {
        // The latest instance to wake replaces the static reference.
        Load_Point = this;
    }

    public List<Dictionary<string, object>> gatMusicPointList()
    {
        string jsonString = textFile.text;

        List<Dictionary<string, object>> MusicPointDict = new List<Dictionary<string, object>>();
        var list = MiniJSON.Json.Deserialize(jsonString) as List<object>;
        // The JSON must be an array of arrays, each row with at least ten string entries; a row
        // that is not an array throws InvalidCastException here. For example, the row
        // ["7","1500","1","0","1","L","0.5","1","0.25","2"] gives PointTime 1500 and BG_Speed
        // 0.5f.
        foreach (List<object> obj in list)
        {
            Dictionary<string, object> MusicPointObj = new Dictionary<string, object>();


                string Index = (obj[0] as string);
                // Number fields are read as strings; a null string gives 0 with Convert.ToInt32,
                // but float.Parse throws on null. Speeds are read with dot decimals whatever the
                // device culture.
                int PointTime = Convert.ToInt32(obj[1] as string);
                string EasyPoint = (obj[2] as string);
                string NormalPoint = (obj[3] as string);
                string HardPoint = (obj[4] as string);
                string BackGroundMove = (obj[5] as string);
                float BG_Speed = float.Parse(obj[6] as string, System.Globalization.CultureInfo.InvariantCulture);
                int BackGroundZoom = Convert.ToInt32(obj[7] as string);
                float BGZoom_Speed  = float.Parse(obj[8] as string, System.Globalization.CultureInfo.InvariantCulture);
                int PointInLocation = Convert.ToInt32(obj[9] as string);

                MusicPointObj["Index"] = Index;
                MusicPointObj["PointTime"] = PointTime;
                MusicPointObj["EasyPoint"] = EasyPoint;
                MusicPointObj["NormalPoint"] = NormalPoint;
                MusicPointObj["HardPoint"] = HardPoint;
                MusicPointObj["BackGroundMove"] = BackGroundMove;
                MusicPointObj["BG_Speed"] = BG_Speed;
                MusicPointObj["BackGroundZoom"] = BackGroundZoom;
                MusicPointObj["BGZoom_Speed"] = BGZoom_Speed;
                MusicPointObj["PointInLocation"] = PointInLocation;

            MusicPointDict.Add(MusicPointObj);
        }

        // This line is reached only if every row parses; an exception leaves LoadedFlag and
        // PointDict as they were.
        LoadedFlag = true;

        return MusicPointDict;
    }

    public void CacheAssetBundle_Point(TextAsset AssetText)
    {
        textFile = AssetText;
        PointDict = gatMusicPointList();
    }

    void OnDestroy()
    {
        // Clears the static only if it still points here, so destroying an older instance does not
        // wipe a newer instance's registration.
        if (LoadHitPoint.Load_Point == this)
        {
            LoadHitPoint.Load_Point = null;
        }
    }
}
