/*
 * Forwards login and payment results, after logging the raw message, to the Tencent_ methods on
 * GameMain.instance; both back-key callbacks go to GameMain's TaiWan_ back-key handlers.
 */
using UnityEngine;

public class TencentReceiver : MonoBehaviour
{
	private void Start()
	{
	}

	public void LoginEvent(string msg)
	{
		Debug.Log("Tencent____LoginEvent");
		Debug.Log(msg);
		GameMain.instance.Tencent_LoginEvent(msg);
	}

	public void PayForCoinResult(string msg)
	{
		Debug.Log("Tencent____PayForCoinResult");
		Debug.Log(msg);
		GameMain.instance.Tencent_PayForCoinResult(msg);
	}

	public void KeyBackEvent()
	{
		Debug.Log("Tencent____KeyBackEvent!");
		GameMain.instance.TaiWan_KeyBackEvent();
	}

	public void KeyBackConfirm()
	{
		Debug.Log("Tencent____KeyBackConfirm!");
		GameMain.instance.TaiWan_KeyBackConfirm();
	}
}
