using UnityEngine;

/// <summary>
/// Hides UI_Home after playUILoadingTime seconds.
/// </summary>
public class Show_9tap : MonoBehaviour
{
    private GameObject UI_Home = null;
    public float playUILoadingTime = 2f;

    // Use this for initialization
    void Awake()
    {
        Resources.UnloadUnusedAssets();
    }

    void Start()
    {
        UI_Home = GameObject.Find("UI_Home");
        Invoke("Play_UI_Loading", playUILoadingTime);
    }

    // Update is called once per frame
    void Update()
    {
    }

    //play scene with UI_Loading lenght
    private void Play_UI_Loading()
    {
        // Pushes the home UI back 160 units on z before hiding it.
        UI_Home.transform.Translate(0, 0, -160.0f);
        UI_Home.SetActive(false);
    }
    void OnDestroy()
    {
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }
}
