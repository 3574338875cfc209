/*
 * Animates the HP bar filling. getHpPercentage stores the target fraction and a marker object, and
 * it must run before the show_Hp_Init_Effect coroutine. The coroutine raises the fill from 0 in
 * steps of 0.01 every 0.01 s, slides the marker along with it and hides the marker at the end.
 */
using UnityEngine;
using System.Collections;


public class Hp_Init : MonoBehaviour {
 
	private float HpPercentage ;

    private GameObject BloodEffect;
	
	public void getHpPercentage( float Hp_Percentage, GameObject Effect)
	{
        HpPercentage = Hp_Percentage;

        BloodEffect = Effect;
	}

    public IEnumerator show_Hp_Init_Effect()
	{
		UIFilledSprite Hp_Comp = GameObject.Find ("FilledSprite_UI_Object_08").GetComponent<UIFilledSprite> ();

        BloodEffect.SetActive(true);

        float Hp = 0.0f ;

        WaitForSeconds Dwait = new WaitForSeconds(0.01f);

        // A target of 0.5 takes about 51 steps, each waiting at least 0.01 s.
        while (Hp <= HpPercentage)
        {
            yield return Dwait;
            Hp_Comp.fillAmount = Hp;
            // Maps the fill to a 640-wide bar: fill 0 gives x -320 and fill 1 gives x 320.
            BloodEffect.transform.localPosition = new Vector3(Hp_Comp.fillAmount * 640f - 320f, 0f, 0f);
            Hp += 0.01f;
        }

        BloodEffect.SetActive(false);
	}

}
