/*
 * Receives platform callbacks and hands each one, after a log line, to the matching QH360_ method
 * on GameMain.instance; ReceiveTokenInfo passes its access token to QH360_LoginEvent, so login
 * handling is done in GameMain.
 */
using UnityEngine;

public class QH360Receiver : MonoBehaviour
{
	private void Start()
	{
	}

	public void ReceiveTokenInfo(string accessToken)
	{
		Debug.Log("QH360____ReceiveTokenInfo");
		GameMain.instance.QH360_LoginEvent(accessToken);
	}

	public void PayForCoinResult(string result)
	{
		Debug.Log("QH360____PayForCoinResult");
		GameMain.instance.QH360_PayForCoinResult(result);
	}

	public void KeyBackEvent()
	{
		Debug.Log("QH360____KeyBackEvent!");
		GameMain.instance.QH360_KeyBackEvent();
	}

	public void KeyBackConfirm()
	{
		Debug.Log("QH360____KeyBackConfirm!");
		GameMain.instance.QH360_KeyBackConfirm();
	}

	public void QH360AntiAddictionQueryResult(string result)
	{
		Debug.Log("QH360____QH360AntiAddictionQueryResult ");
		GameMain.instance.QH360_AntiAddictionQueryResult(result);
	}
}
