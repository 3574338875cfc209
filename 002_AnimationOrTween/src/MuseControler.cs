/*
 * Moves an asynchronous web-service reply onto Unity's frame loop. Setting updateLCFlag makes the
 * next Update send the request. GetLCCompleted stores the returned string and raises gotLCFlag.
 * The following Update then passes that string to sessionKeyCallback. The last instance to wake is
 * exposed statically and survives scene loads.
 */
using UnityEngine;
using muse;

public class MuseControler : MonoBehaviour {
	
	private static MuseControler mInstance;
	
	public muse.Muse.UpdateSessionKeyCallback sessionKeyCallback{
		get{return msessionKeyCallback;}
		set{msessionKeyCallback = value;}
	}
	private muse.Muse.UpdateSessionKeyCallback msessionKeyCallback;
	
	public bool updateLCFlag{
		get{return updateLC;}
		set{updateLC=value;}
	}
	private bool updateLC;
	
	public bool gotLCFlag{
		get{return gotLC;}
		set{gotLC=value;}
	}
	private bool gotLC;
	
	private string LC;
	
	public static MuseControler instance(){
		return mInstance;	
	}
	
	// Use this for initialization
	void Awake () {		
		this.updateLC=false;
		this.gotLC=false;
		mInstance=this;
		
		WebServices.Instance.mGameService.CBToGetNewLCCompletedEX+=new    CBToGetNewLCCompletedEventHandlerEX(GetLCCompleted);
		
		DontDestroyOnLoad(this);
	}
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(this.updateLCFlag==true){
			Debug.Log("updateLC start");
			// Clearing the flag before sending means one raised flag sends one request.
			this.updateLCFlag=false;
	
			//update LC
			WebServices.Instance.mGameService.CBToGetNewLCAsyncEX(WebServices.Instance.sessionKey, WebServices.Instance.OTP, null);	

		}
		
		if(this.gotLCFlag==true){
			Debug.Log("updateLC finish");
			this.gotLCFlag=false;	
			// Precondition: sessionKeyCallback must be assigned before a reply arrives, since it
			// is invoked here without a null check.
			this.sessionKeyCallback(LC);
		}
	}
	
	public void GetLCCompleted(int errCode, object result, object userObject){
		Debug.Log("GetLCCompleted:" + result);
		this.LC = (string)result;
		this.gotLCFlag=true;
	}

}
