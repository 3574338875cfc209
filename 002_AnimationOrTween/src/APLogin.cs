/*
 * Sets up the app on start and signs the user in through muse.Muse. On a successful login the
 * session key is copied into Avatar and scene sc002 is loaded; a cancelled or failed login leaves
 * this scene as it is.
 */
using UnityEngine;

public class APLogin : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		Application.targetFrameRate = 60;

		FacebookAndroid.init(true);
		Partytrack.start(0, "PARTYTRACK_APP_KEY");

		muse.Muse.initialize();
		muse.Muse.attachMenubar();
		
		WebServices.Instance.updateDomain(muse.Muse.getEnvironment());

		muse.Muse.setOnCallbackListener(new muse.Muse.onCallbackListener(this.OnMuseCallback));
		muse.Muse.setSessionKeyUpdator(new muse.Muse.SessionKeyUpdator(this.SessionKeyUpdator));
		muse.Muse.doLogin(delegate(muse.CancelableResult status, string error) {
						if(status == muse.CancelableResult.SUCCESS){
							// Unity calls must be made on the main thread, so the key read and the
							// scene load are wrapped in runOnMainThread.
							muse.Muse.runOnMainThread(delegate{
								Avatar.instance().strLCCode = muse.Muse.getSessionKey();
								
								Application.LoadLevel("sc002");
							});
							
						}else if(status == muse.CancelableResult.USER_CANCEL){
							
						}else if(status == muse.CancelableResult.ERROR){
							
						}
					});
		
	}

	void OnMuseCallback(string name, string param){
		
	}
	
	/// <summary>
	/// Only records the request. MuseControler holds the flag and callback until something acts on
	/// them.
	/// </summary>
	void SessionKeyUpdator(muse.Muse.UpdateSessionKeyCallback callback){
		MuseControler.instance().updateLCFlag = true;
		MuseControler.instance().sessionKeyCallback = callback;
		
	}
	
}
