using UnityEngine;
using System;

/// <summary>
/// Screen of the loading scene. It shows only the dialogs that can come up while the scene is
/// loading or logging in again: the game confirm dialog, the system confirm dialog and the
/// system wait spinner, each tweened in and out like the same panels of UIStart and UIMain.
/// </summary>
public class UILoading : MonoBehaviour
{
	private enum UI_INOUT_TYPE
	{
		Null                    = 0,
		In                      = 1,
		Out                     = 2,
	}

	/// <summary>
	/// Set in Awake, so the last UILoading to wake is the one used.
	/// </summary>
	private static UILoading sInstance;

	public UIBaseTweenScale GameConfirm;
	public GameObject GC_Collider;
	public UILabel GC_Tips;
	private UI_INOUT_TYPE GC_InOutType;
	private Action GC_Action;

	public UIBaseTweenScale SystemConfirm;
	public GameObject SYC_Collider;
	public UILabel SYC_Tips;
	public UILabel SYC_Btn;
	private UI_INOUT_TYPE SYC_InOutType;
	private int SYC_Type;

	public UIBaseTweenScale SystemWait;
	public GameObject SW_Collider;
	public SystemWaitPanel SW_SystemWait;
	private UI_INOUT_TYPE SW_InOutType;

	public static UILoading instance
	{
		get
		{
			return sInstance;
		}
	}

	void Awake()
	{
		sInstance = this;
	}

	public void GC_TweenScaleResponse()
	{
		GC_TweenInOutOver();
	}

	public void GC_ConfirmBtnResponse()
	{
		GC_ConfirmResponse();
	}

	public void SYC_TweenScaleResponse()
	{
		SYC_TweenScaleInOutOver();
	}

	public void SYC_ConfirmBtnResponse()
	{
		SYC_ConfirmFunc();
	}

	public void SW_TweenScaleResponse()
	{
		SW_TweenInOutOver();
	}

	#region GameConfirmPanel

	/// <summary>
	/// The action runs when the player confirms, before the dialog shrinks away.
	/// </summary>
	public void EnterGameComfirmPanel(string msg, Action action)
	{
		GC_Action = action;
		GC_Collider.SetActive(true);
		GameConfirm.gameObject.SetActive(true);
		GC_Tips.text = msg;
		GC_PanelInOut(true);
	}

	void ExitGameConfirmPanel()
	{
		GC_PanelInOut(false);
	}

	void GC_ClosePanel()
	{
		GC_Collider.SetActive(false);
		GameConfirm.gameObject.SetActive(false);
	}

	void GC_PanelInOut(bool isIn)
	{
		Vector3 fromScale;
		Vector3 toScale;
		UIBaseTween.Method method;

		if (isIn)
		{
			GC_InOutType = UI_INOUT_TYPE.In;
			fromScale = new Vector3(0.9f, 0.9f, 1);
			toScale = new Vector3(1, 1, 1);
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			GC_InOutType = UI_INOUT_TYPE.Out;
			fromScale = new Vector3(1, 1, 1);
			toScale = new Vector3(0.9f, 0.9f, 1);
			method = UIBaseTween.Method.EaseOut;
		}

		GameConfirm.Begin(fromScale, toScale, 0.15f, method);
	}

	void GC_TweenInOutOver()
	{
		switch (GC_InOutType)
		{
			case UI_INOUT_TYPE.In:
				break;
			case UI_INOUT_TYPE.Out:
				GC_ClosePanel();
				break;
		}
	}

	void GC_ConfirmResponse()
	{
		if (GC_Action != null)
		{
			GC_Action();
		}
		ExitGameConfirmPanel();
	}

	#endregion

	#region SystemConfirmPanel

	/// <summary>
	/// Type 1 leads to re-login and type 2 back to the start screen; the type also picks the
	/// button text.
	/// </summary>
	public void EnterSystemComfirmPanel(string msg, int type)
	{
		SYC_Type = type;
		SYC_Collider.SetActive(true);
		SystemConfirm.gameObject.SetActive(true);
		SYC_Tips.text = msg;
		switch (SYC_Type)
		{
			case 1:
				SYC_Btn.text = ScriptConfig.GetText(345);
				break;
			case 2:
				SYC_Btn.text = ScriptConfig.GetText(346);
				break;
		}
		SYC_PanelInOut(true);
	}

	void SYC_ClosePanel()
	{
		SYC_Collider.SetActive(false);
		SystemConfirm.gameObject.SetActive(false);
	}

	void SYC_PanelInOut(bool isIn)
	{
		Vector3 from;
		Vector3 to;
		UIBaseTween.Method method;

		if (isIn)
		{
			SYC_InOutType = UI_INOUT_TYPE.In;
			from = new Vector3(0.9f, 0.9f, 1);
			to = new Vector3(1, 1, 1);
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			SYC_InOutType = UI_INOUT_TYPE.Out;
			from = new Vector3(1, 1, 1);
			to = new Vector3(0.95f, 0.95f, 1);
			method = UIBaseTween.Method.EaseOut;
		}

		SystemConfirm.Begin(from, to, 0.25f, method);
	}

	void SYC_TweenScaleInOutOver()
	{
		switch (SYC_InOutType)
		{
			case UI_INOUT_TYPE.In:
				break;
			case UI_INOUT_TYPE.Out:
				SYC_ClosePanel();
				break;
		}
	}

	/// <summary>
	/// The dialog starts to close before the re-login or the return to the start screen runs.
	/// </summary>
	void SYC_ConfirmFunc()
	{
		SYC_PanelInOut(false);
		switch (SYC_Type)
		{
			case 1:
				GameMain.instance.StartRelogin();
				break;
			case 2:
				GameMain.instance.BackToStartScene();
				break;
		}
	}

	#endregion

	#region SystemWaitPanel

	public void EnterSystemWaitPanel()
	{
		SystemWait.gameObject.SetActive(true);
		SW_Collider.SetActive(true);
		SW_SystemWait.Init();
		SW_PanelInOut(true);
	}

	public void ExitSystemWaitPanel()
	{
		SW_PanelInOut(false);
	}

	void SW_ClosePanel()
	{
		SystemWait.gameObject.SetActive(false);
		SW_Collider.SetActive(false);
	}

	void SW_PanelInOut(bool isIn)
	{
		Vector3 from;
		Vector3 to;
		UIBaseTween.Method method;

		if (isIn)
		{
			SW_InOutType = UI_INOUT_TYPE.In;
			from = new Vector3(0.9f, 0.9f, 1);
			to = new Vector3(1, 1, 1);
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			SW_InOutType = UI_INOUT_TYPE.Out;
			from = new Vector3(1, 1, 1);
			to = new Vector3(0.95f, 0.95f, 1);
			method = UIBaseTween.Method.EaseOut;
		}

		SystemWait.Begin(from, to, 0.25f, method);
	}

	void SW_TweenInOutOver()
	{
		switch (SW_InOutType)
		{
			case UI_INOUT_TYPE.In:
				break;
			case UI_INOUT_TYPE.Out:
				SW_ClosePanel();
				break;
		}
	}

	#endregion
}
