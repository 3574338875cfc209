/*
 * Runs a five-button carousel. MoveButton points five TweenPositions one slot right or left on x,
 * restarts them, and counts the steps in FlipNum. Update waits until the first tween is about
 * halfway. It then reassigns the sprites of the Select_Button objects from ButtonLists once for
 * that step, so the images change during the slide. Start finds the buttons and tweens and gets
 * ButtonLists from LoadMenuData on the object tagged Panel_easy_UIGrid. It also sets the first
 * sprites. ShownFlipNum keeps the refresh from running again until FlipNum changes.
 */
using UnityEngine;
using System.Collections.Generic;

public class Move_Select_Button : MonoBehaviour 
{
    GameObject ButtonShow0;
    GameObject ButtonShow1;
    GameObject ButtonShow2;
    GameObject ButtonShow3;
    GameObject ButtonShow4;

    /// <summary>
    /// The five objects whose UISprite shows the list images, found by the names Select_Button0 to
    /// Select_Button4.
    /// </summary>
    GameObject[] Sprite_condition;

    TweenPosition Tw_ButtonShow01;
    TweenPosition Tw_ButtonShow02;
    TweenPosition Tw_ButtonShow03;
    TweenPosition Tw_ButtonShow04;
    TweenPosition Tw_ButtonShow05;

    /// <summary>
    /// Only entries 0 to 2 are read, and each needs a second string in atlas/sprite form.
    /// </summary>
    List<List<string>> ButtonLists = new List<List<string>>(); 

    /// <summary>
    /// Right presses minus Left presses, so it can go negative.
    /// </summary>
    int FlipNum = 0;

    /// <summary>
    /// The FlipNum whose sprites are shown; the midpoint refresh runs once for each new value.
    /// </summary>
    int ShownFlipNum = 0;

	// Use this for initialization
	void Start () 
    {
        Sprite_condition = new GameObject[5];

        ButtonShow0 = GameObject.Find("ButtonShow0");
        ButtonShow1 = GameObject.Find("ButtonShow1");
        ButtonShow2 = GameObject.Find("ButtonShow2");
        ButtonShow3 = GameObject.Find("ButtonShow3");
        ButtonShow4 = GameObject.Find("ButtonShow4");

        Tw_ButtonShow01 = ButtonShow0.GetComponent<TweenPosition>();
        Tw_ButtonShow02 = ButtonShow1.GetComponent<TweenPosition>();
        Tw_ButtonShow03 = ButtonShow2.GetComponent<TweenPosition>();
        Tw_ButtonShow04 = ButtonShow3.GetComponent<TweenPosition>();
        Tw_ButtonShow05 = ButtonShow4.GetComponent<TweenPosition>();

        GameObject Panel_easy_UIGrid = GameObject.FindGameObjectWithTag("Panel_easy_UIGrid");
        if (Panel_easy_UIGrid == null)
        {
            print("################################################# SelectDifficulty : NO Panel_easy_UIGrid");
        }
        LoadMenuData loadMenuData = Panel_easy_UIGrid.GetComponent<LoadMenuData>();
        ButtonLists = loadMenuData.GetSelectButtons();

        for (int i = 0; i < 5; i++)
        {
            Sprite_condition[i] = GameObject.Find("Select_Button" + i.ToString());
            
            if (Sprite_condition[i] == null)
            {
                print("################################################# ButtonController : NO Sprite_condition[tmp]");
            }
            UISprite GetSprite = Sprite_condition[i].GetComponent<UISprite>();
            // Buttons 0 to 4 get lists 0, 1, 2, 0, 1.
            int index = i % 3;
            
            // Combine[0] names an atlas under Resources/Atlas and Combine[1] the sprite in it, so
            // the string must hold a '/'.
            string[] Combine = ButtonLists[index][1].Split('/');
           

            // The as cast gives null when nothing of type UIAtlas loads.
            GetSprite.atlas = Resources.Load("Atlas/" + Combine[0], typeof(UIAtlas)) as UIAtlas; ;
            GetSprite.spriteName = Combine[1];
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Once the first tween passes its midpoint, the sprites are swapped once for the new step count.
        if (Tw_ButtonShow01.tweenFactor >= 0.49f && ShownFlipNum != FlipNum)
        {
            // Set before the loop, so later frames of the same tween skip the refresh.
            ShownFlipNum = FlipNum;
            for (int i = 0; i < 5; i++)
            {
                // The objects are looked up by name again on every refresh.
                Sprite_condition[i] = GameObject.Find("Select_Button" + i.ToString());
                if (Sprite_condition[i] == null)
                {
                    print("################################################# ButtonController : NO Sprite_condition[tmp]");
                }
                UISprite GetSprite = Sprite_condition[i].GetComponent<UISprite>();
                // Wrapped into 0..2 for negative FlipNum too: with i 0 and FlipNum -1 it gives 2.
                int index = ((i + FlipNum) % 3 + 3) % 3;


                string[] Combine = ButtonLists[index][1].Split('/');

                GetSprite.atlas = Resources.Load("Atlas/" + Combine[0], typeof(UIAtlas)) as UIAtlas; ;
                GetSprite.spriteName = Combine[1];
            }
        }
	}

    public void MoveButton(string dir)
    {
        
        if (dir == "Right")
        {
            // With FlipNum at 1, button 4 gets list ((4 + 1) % 3 + 3) % 3 = 2 in the next refresh.
            FlipNum++;
            
            // Only x is set; y and z keep the tween's values. Each button starts from its slot:
            // -600, -200, 0, 200, 600.
            Tw_ButtonShow01.from.x = -600;
            Tw_ButtonShow02.from.x = -200;
            Tw_ButtonShow03.from.x = 0;
            Tw_ButtonShow04.from.x = 200;
            Tw_ButtonShow05.from.x = 600;

            // Each button ends one slot to the right, and the rightmost slides out to 800.
            Tw_ButtonShow01.to.x = -200;
            Tw_ButtonShow02.to.x = 0;
            Tw_ButtonShow03.to.x = 200;
            Tw_ButtonShow04.to.x = 600;
            Tw_ButtonShow05.to.x = 800;


            // Reset puts tweenFactor back at the start, so Update's 0.49 check waits for the new
            // slide instead of seeing the last one finished.
            Tw_ButtonShow01.Reset();
            Tw_ButtonShow02.Reset();
            Tw_ButtonShow03.Reset();
            Tw_ButtonShow04.Reset();
            Tw_ButtonShow05.Reset();

            // True plays each tween from its from toward its to.
            Tw_ButtonShow01.Play(true);
            Tw_ButtonShow02.Play(true);
            Tw_ButtonShow03.Play(true);
            Tw_ButtonShow04.Play(true);
            Tw_ButtonShow05.Play(true);


        }
        else if (dir == "Left")
        {
            FlipNum--;
            Tw_ButtonShow01.from.x = -600;
            Tw_ButtonShow02.from.x = -200;
            Tw_ButtonShow03.from.x = 0;
            Tw_ButtonShow04.from.x = 200;
            Tw_ButtonShow05.from.x = 600;

            // Each button ends one slot to the left, for example 0 goes to -200, and the leftmost
            // slides out to -800.
            Tw_ButtonShow01.to.x = -800;
            Tw_ButtonShow02.to.x = -600;
            Tw_ButtonShow03.to.x = -200;
            Tw_ButtonShow04.to.x = 0;
            Tw_ButtonShow05.to.x = 200;


            Tw_ButtonShow01.Reset();
            Tw_ButtonShow02.Reset();
            Tw_ButtonShow03.Reset();
            Tw_ButtonShow04.Reset();
            Tw_ButtonShow05.Reset();

            Tw_ButtonShow01.Play(true);
            Tw_ButtonShow02.Play(true);
            Tw_ButtonShow03.Play(true);
            Tw_ButtonShow04.Play(true);
            Tw_ButtonShow05.Play(true);
        }
    }
}
