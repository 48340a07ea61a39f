/*
 * Relays login, logout, platform-leave and payment callbacks to the TBT_ methods on
 * GameMain.instance, logging a tag before each call.
 */
using UnityEngine;

public class TBTReceiver : MonoBehaviour
{
	private void Start()
	{
	}

	public void InitFinishEvent()
	{
		Debug.Log("TBT____InitFinishEvent");
		GameMain.instance.TBT_InitFinishEvent();
	}

	/// <summary>
	/// isLogined arrives as a string and is passed on without parsing, so GameMain decides how to
	/// read it.
	/// </summary>
	public void LoginEvent(string isLogined)
	{
		Debug.Log("TBT____LoginEvent");
		GameMain.instance.TBT_LoginEvent(isLogined);
	}

	public void LogoutEvent()
	{
		Debug.Log("TBT____LogoutEvent");
		GameMain.instance.TBT_LogoutEvent();
	}

	public void LeavePlatformEvent(string leaveTime)
	{
		Debug.Log("TBT____LeavePlatformEvent");
		GameMain.instance.TBT_LeavePlatformEvent(leaveTime);
	}

	/// <summary>
	/// The success, cancel and recharge callbacks each pass their order string through unchanged,
	/// leaving GameMain to match it to a purchase.
	/// </summary>
	public void PayForCoinSuccess(string order)
	{
		Debug.Log("TBT____PayForCoinSuccess");
		GameMain.instance.TBT_PayForCoinSuccess(order);
	}

	public void PayForCoinFail(string errorType)
	{
		Debug.Log("TBT____PayForCoinFail");
		GameMain.instance.TBT_PayForCoinFail();
	}

	public void PayForCoinCancel(string order)
	{
		Debug.Log("TBT____PayForCoinCannel");
		GameMain.instance.TBT_PayForCoinCancel(order);
	}

	public void PayForCoinWithRecharge(string order)
	{
		Debug.Log("TBT____PayForCoinWithRecharge");
		GameMain.instance.TBT_PayForCoinWithRecharge(order);
	}
}
