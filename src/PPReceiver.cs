/*
 * A Unity component whose public methods take platform callbacks; each logs a tag and passes its
 * argument unchanged to the matching PP_ method on GameMain.instance, so GameMain.instance must be
 * set before any callback arrives.
 */
using UnityEngine;

public class PPReceiver : MonoBehaviour
{
	private void Start()
	{
	}

	public void InitFinishEvent()
	{
		Debug.Log("PP____InitFinishEvent");
		GameMain.instance.PP_InitFinishEvent();
	}

	public void LoginEvent(string sessionID)
	{
		Debug.Log("PP____LoginEvent");
		GameMain.instance.PP_LoginEvent(sessionID);
	}

	public void LogoutEvent()
	{
		Debug.Log("PP____LogoutEvent");
		GameMain.instance.PP_LogoutEvent();
	}

	public void PayForCoinResult(string result)
	{
		Debug.Log("PP____PayForCoinResult  " + result);
		GameMain.instance.PP_PayForCoinResult(result);
	}

	public void PayForCoinWithClosePage(string result)
	{
		Debug.Log("PP____PayForCoinWithClosePage  " + result);
		GameMain.instance.PP_PayForCoinWithClosePage(result);
	}
}
