/*
 * Drives a timed wait overlay. StartGameWait hides GW_Gray, shows GW_Collder and starts a timer,
 * and once Update has counted just over one second GW_Gray is shown as well. EndGameWait hides
 * both objects, disables the component so Update stops, and returns to ReadyState. Every change
 * goes through ChangeShowState, which chains StartState straight into ColliderState and EndState
 * straight into ReadyState.
 */
using UnityEngine;

public class G_GW_GameWaitScript : MonoBehaviour
{
	public GameObject GW_Collder;

	public GameObject GW_Gray;

	private G_GW_GameWaitScript.SHOW_STATE mShowState;

	private float mShowTime;

	public G_GW_GameWaitScript()
	{
	}

	private void ChangeShowState(G_GW_GameWaitScript.SHOW_STATE showState)
	{
		this.mShowState = showState;
		switch (showState)
		{
		case G_GW_GameWaitScript.SHOW_STATE.ReadyState:
		{
			break;
		}
		case G_GW_GameWaitScript.SHOW_STATE.StartState:
		{
			// Enabling the component is what makes Unity call Update, which advances the timer.
			base.enabled = true;
			this.GW_Gray.SetActive(false);
			this.ChangeShowState(G_GW_GameWaitScript.SHOW_STATE.ColliderState);
			break;
		}
		case G_GW_GameWaitScript.SHOW_STATE.ColliderState:
		{
			this.GW_Collder.SetActive(true);
			// The timer resets here, so calling StartGameWait again restarts the one-second count.
			this.mShowTime = 0f;
			break;
		}
		case G_GW_GameWaitScript.SHOW_STATE.GrayState:
		{
			this.GW_Gray.SetActive(true);
			break;
		}
		case G_GW_GameWaitScript.SHOW_STATE.EndState:
		{
			// Disabling stops Update, and the state chains back to ReadyState so the next
			// StartGameWait begins fresh.
			base.enabled = false;
			this.GW_Collder.SetActive(false);
			this.GW_Gray.SetActive(false);
			this.ChangeShowState(G_GW_GameWaitScript.SHOW_STATE.ReadyState);
			break;
		}
		default:
		{
			break;
		}
		}
	}

	public void EndGameWait()
	{
		this.ChangeShowState(G_GW_GameWaitScript.SHOW_STATE.EndState);
	}

	private void Start()
	{
	}

	public void StartGameWait()
	{
		this.ChangeShowState(G_GW_GameWaitScript.SHOW_STATE.StartState);
	}

	private void Update()
	{
		switch (this.mShowState)
		{
		case G_GW_GameWaitScript.SHOW_STATE.ReadyState:
		{
			break;
		}
		case G_GW_GameWaitScript.SHOW_STATE.StartState:
		{
			break;
		}
		case G_GW_GameWaitScript.SHOW_STATE.ColliderState:
		{
			this.mShowTime += Time.deltaTime;
			// The check is strictly greater than one second, so at 60 fps about 61 frames pass
			// before the gray object appears.
			if (this.mShowTime > 1f)
			{
				// GrayState has no Update work, so the gray object stays visible until EndGameWait
				// is called.
				this.ChangeShowState(G_GW_GameWaitScript.SHOW_STATE.GrayState);
			}
			break;
		}
		case G_GW_GameWaitScript.SHOW_STATE.GrayState:
		{
			break;
		}
		case G_GW_GameWaitScript.SHOW_STATE.EndState:
		{
			break;
		}
		default:
		{
			return;
		}
		}
	}

	private enum SHOW_STATE
	{
		ReadyState,
		StartState,
		ColliderState,
		GrayState,
		EndState
	}
}
