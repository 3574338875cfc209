/*
 * When the object starts, this initializes the Muse SDK, attaches its menu bar and requests a
 * login. It logs the session key, the error message or the cancellation reported to the callback.
 * Nothing further happens after a successful login.
 */
using UnityEngine;
using muse;

public class MuseSampleBehaviour : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        Debug.Log(Application.persistentDataPath);
        Muse.initialize();
        Muse.attachMenubar();
        Muse.doLogin(delegate(CancelableResult status, string error) 
        {
            switch (status)
            {
                case CancelableResult.SUCCESS:
                    Debug.Log("Login success, key = " + Muse.getSessionKey());
                    break;
                case CancelableResult.FAILED:
                    Debug.Log("Login error, msg = " + error);
                    break;
                case CancelableResult.CANCELLED:
                    Debug.Log("Login canceled");
                    break;
            }
        });
	}
}
