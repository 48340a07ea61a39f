/*
 * Receives platform callbacks and forwards them to TaiWan_ methods on GameMain.instance, and on
 * Android checks once whether the main expansion file is present. The static instance property
 * finds this component on the LowerAPI object on first use and caches it. When the file is
 * missing, CheckDownloadObb shows an alert whose action calls DownloadObb.
 */
using System;
using UnityEngine;

public class TaiWanReceiver : MonoBehaviour
{
	protected static TaiWanReceiver sInstance = null;

	public static TaiWanReceiver instance
	{
		get
		{
			// The component is cached after the first lookup; if no LowerAPI object exists,
			// GameObject.Find returns null and the GetComponent call throws.
			if (sInstance == null)
			{
				sInstance = GameObject.Find("LowerAPI").GetComponent<TaiWanReceiver>();
			}
			return sInstance;
		}
	}

	private void Start()
	{
	}

	public void LoginEvent(string msg)
	{
		Debug.Log("TW____LoginEvent!");
		Debug.Log(msg);
		GameMain.instance.TaiWan_LoginEvent(msg);
	}

	public void BindEvent(string msg)
	{
		Debug.Log("TW____BindEvent!");
		Debug.Log(msg);
		GameMain.instance.TaiWan_BindEvent(msg);
	}

	public void ShareEvent()
	{
		Debug.Log("TW____ShareEvent!");
		GameMain.instance.TaiWan_ShareEvent();
	}

	public void CannelPurchase()
	{
		Debug.Log("TW____CannelPurchase!");
		GameMain.instance.TaiWan_CannelPurchase();
	}

	public void FinishedPurchase(string msg)
	{
		Debug.Log("TW____FinishedPurchase!");
		Debug.Log(msg);
		GameMain.instance.TaiWan_FinishedPurchase(msg);
	}

	public void ReceiveGoodsPrice(string msg)
	{
		Debug.Log("TW____ReceiveGoodsPrice!");
		Debug.Log(msg);
		GameMain.instance.TaiWan_ReceiveGoodsPrice(msg);
	}

	public void KeyBackEvent()
	{
		Debug.Log("TW____KeyBackEvent!");
		GameMain.instance.TaiWan_KeyBackEvent();
	}

	public void KeyBackConfirm()
	{
		Debug.Log("TW____KeyBackConfirm!");
		GameMain.instance.TaiWan_KeyBackConfirm();
	}

	/// <summary>
	/// Static, so the check runs at most once per process; because the flag is set before any test,
	/// every later call returns true, even after an earlier false.
	/// </summary>
	private static bool isCheckObb;

	public bool CheckDownloadObb()
	{
		if (isCheckObb)
		{
			return true;
		}
		isCheckObb = true;
		if (!GooglePlayDownloader.RunningOnAndroid())
		{
			return true;
		}
		string expansionFilePath = GooglePlayDownloader.GetExpansionFilePath();
		if (expansionFilePath == null)
		{
			return true;
		}
		// Only a null main path counts as missing; running off Android or a null expansion path
		// returns true without an alert.
		string mainOBBPath = GooglePlayDownloader.GetMainOBBPath(expansionFilePath);
		if (mainOBBPath == null)
		{
			string message = "遊戲分包丟失，需要下載並重啟遊戲！";
			GameMain.instance.StartToAlert(message, new Action(DownloadObb));
			return false;
		}
		return true;
	}

	public void DownloadObb()
	{
		GooglePlayDownloader.FetchOBB();
	}
}
