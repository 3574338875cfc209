using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Old five-slot carousel: rotates the button objects one slot and tweens each to its new position.
/// </summary>
public class Move_Select_Btn : MonoBehaviour
{
    GameObject ButtonShowTmp;

    GameObject[] ButtonShow = new GameObject[5];
    GameObject[] ButtonShow_Select_Button = new GameObject[5];

    TweenPosition[] ButtonTweenPosition = new TweenPosition[5];
    TweenScale[] ButtonTweenScale = new TweenScale[5];
    TweenPosition ButtonTweenPositionTmp;
    TweenScale ButtonTweenScaleTmp;
    /// <summary>
    /// Offset into Button_Pos; button i (in ButtonTweenPosition's order, which is never rotated) goes to
    /// Button_Pos[(Flip_Button + i) % 5].
    /// </summary>
    int Flip_Button = 0; //use Button_Pos index

    /// <summary>
    /// Five fixed x slots, -600 to 600, all at y -325; the outer two sit at the sides.
    /// </summary>
    Vector3[] Button_Pos = new Vector3[] { new Vector3(-600.0f, -325.0f, 0.0f), new Vector3(-200.0f, -325.0f, 0.0f), new Vector3(0.0f, -325.0f, 0.0f), new Vector3(200.0f, -325.0f, 0.0f), new Vector3(600.0f, -325.0f, 0.0f) };
    List<List<string>> ButtonLists = new List<List<string>>();

    void Start()
    {
        for (int i = 0; i < 5; i++)
        {
            ButtonShow[i] = GameObject.Find("ButtonShow" + i.ToString());
            ButtonTweenPosition[i] = ButtonShow[i].GetComponent<TweenPosition>();
        }

        GameObject Panel_easy_UIGrid = GameObject.FindGameObjectWithTag("Panel_easy_UIGrid");
        if (Panel_easy_UIGrid == null)
        {
            print("################################################# SelectDifficulty : NO Panel_easy_UIGrid");
        }
        else
        {
            LoadMenuData loadMenuData = Panel_easy_UIGrid.GetComponent<LoadMenuData>();
            // Stays an empty list when the tagged panel is missing.
            ButtonLists = loadMenuData.GetSelectButtons();
        }
        foreach (List<string> list in ButtonLists)
        {
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// dir must be exactly "Right" or "Left"; any other string does nothing.
    /// </summary>
    public void MoveButton(string dir)
    {
        if (dir == "Right")
        {
            // Never wrapped when moving right, so it grows without bound; the % 5 keeps the index
            // in range.
            Flip_Button++;
            ButtonShowTmp = ButtonShow[4];
            ButtonShow[4] = ButtonShow[3];
            ButtonShow[3] = ButtonShow[2];
            ButtonShow[2] = ButtonShow[1];
            ButtonShow[1] = ButtonShow[0];
            ButtonShow[0] = ButtonShowTmp;
            for (int i = 0; i < 5; i++)
            {
                // ButtonShow is rotated with the moves, so ButtonShow[i] is the button headed for
                // Button_Pos[i]. It jumps to the target first, and its tween is set to the same point,
                // so the tween moves between from and an already reached position.
                ButtonShow[i].transform.localPosition = Button_Pos[i];
                ButtonTweenPosition[i].to = Button_Pos[(Flip_Button + i) % 5];
                ButtonTweenPosition[i].Reset();
                ButtonTweenPosition[i].Play(true);
            }
        }
        else if (dir == "Left")
        {
            Flip_Button--;
            // Wraps to 4 so the % 5 index below stays non-negative; with -1 it would go out of
            // range.
            if (Flip_Button < 0)
            {
                Flip_Button = 4;
            }

            ButtonShowTmp = ButtonShow[0];
            ButtonShow[0] = ButtonShow[1];
            ButtonShow[1] = ButtonShow[2];
            ButtonShow[2] = ButtonShow[3];
            ButtonShow[3] = ButtonShow[4];
            ButtonShow[4] = ButtonShowTmp;

            for (int i = 0; i < 5; i++)
            {
                ButtonShow[i].transform.localPosition = Button_Pos[i];
                ButtonTweenPosition[i].to = Button_Pos[(Flip_Button + i) % 5];
                ButtonTweenPosition[i].Reset();
                ButtonTweenPosition[i].Play(true);
            }
        }
    }
}
