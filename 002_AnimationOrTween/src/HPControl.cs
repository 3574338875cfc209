using UnityEngine;

public class HPControl : MonoBehaviour {

    private UIFilledSprite HpComponet;
    public static HPControl Hp_Control;
    void Awake()
    {
        // Last instance to wake becomes the shared Hp_Control.
        Hp_Control = this;
    }

    // Use this for initialization
	void Start () {
        HpComponet = GetComponent<UIFilledSprite>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void HpChange()
    {

    }
}
