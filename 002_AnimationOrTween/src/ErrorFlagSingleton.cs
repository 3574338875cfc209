/*
 * Holds the error state that other code sets and ErrorMgr and Button_ErrorMsgBox read and reset.
 */
using UnityEngine;

public class ErrorFlagSingleton : Singleton<ErrorFlagSingleton> {
	
	public int errorFlag = 0;
    public int errorClickFlag = 0;
    public string errorMessage= string.Empty;
    public string errorSource= string.Empty;  
    public string methodName = string.Empty; 

	private ErrorFlagSingleton() {
	}
}
