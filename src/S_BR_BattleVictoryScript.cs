/*
 * Plays a one-shot victory banner in fixed stages. First the backgrounds fade in, then the word
 * zooms down into place, and then three wing pairs swing closed in a staggered cascade while the
 * lights fade in. After that the banner holds briefly, grows and fades out. Enter starts the
 * sequence and Update runs one stage per frame. ChangeShowState runs each stage's setup before
 * switching. The shared mColor and mScale fields are reset by those setups and reused from stage
 * to stage. At the end the objects are hidden, the component disables itself and
 * UIStage.instance.BR_BattleResultOverResponse is called.
 */
using UnityEngine;

public class S_BR_BattleVictoryScript : MonoBehaviour
{
	/// <summary>
	/// Stages run in declared order from StartState to EndState. ReadyState has no Update case and
	/// leaves the component idle.
	/// </summary>
	private enum SHOW_STATE
	{
		ReadyState,
		StartState,
		BgState,
		WordState,
		WingState,
		WaitState,
		OutState,
		EndState
	}

	public UIPanel Panel;
	public GameObject BV_Collider;
	public GameObject BattleVictory;

	public UISprite L_wing1;
	public UISprite L_wing2;
	public UISprite L_wing3;
	public UISprite R_wing1;
	public UISprite R_wing2;
	public UISprite R_wing3;
	public UISprite Bg1;
	public UISprite Bg2;
	public UISprite Light1;
	public UISprite Light2;

	public GameObject WordBorder;
	public UISprite Word;

	private SHOW_STATE mShowState;

	private float mTimer;

	/// <summary>
	/// Shared alpha carrier reused by three stages: the background fade in BgState, the word fade
	/// in WordState and the light fade in WingState. Each stage's setup resets it, except BgState,
	/// which relies on the reset in StartStateInit.
	/// </summary>
	private Color mColor;

	/// <summary>
	/// Word zoom in WordState and whole-banner zoom in OutState.
	/// </summary>
	private float mScale;
	private float mAlpha;

	private Color W1_Color;
	private Color W2_Color;
	private Color W3_Color;

	private float W1_Eular;
	private float W2_Eular;
	private float W3_Eular;

	/// <summary>
	/// Cascade gate in WingState: 1 runs only the first wing pair, 2 adds the second pair and 3
	/// adds the third.
	/// </summary>
	private int WingStateFlag = 1;

	void Start()
	{
	}

	void Update()
	{
		switch (mShowState)
		{
			case SHOW_STATE.StartState:
				StartStateUpdate();
				break;
			case SHOW_STATE.BgState:
				BgStateUpdate();
				break;
			case SHOW_STATE.WordState:
				WordStateUpdate();
				break;
			case SHOW_STATE.WingState:
				WingStateUpdate();
				break;
			case SHOW_STATE.WaitState:
				WaitStateUpdate();
				break;
			case SHOW_STATE.OutState:
				OutStateUpdate();
				break;
			case SHOW_STATE.EndState:
				EndStateUpdate();
				break;
		}
	}

	/// <summary>
	/// Passes one frame, then moves to BgState. That stage has no setup and starts from the alpha 0
	/// set in StartStateInit.
	/// </summary>
	private void StartStateUpdate()
	{
		ChangeShowState(SHOW_STATE.BgState);
	}

	/// <summary>
	/// The backgrounds fade in at 3 per second, about 0.33 s, before the word stage starts.
	/// </summary>
	private void BgStateUpdate()
	{
		mColor.a = mColor.a + Time.deltaTime * 3f;

		if (mColor.a >= 1f)
		{
			mColor.a = 1f;

			Bg1.color = mColor;
			Bg2.color = mColor;

			ChangeShowState(SHOW_STATE.WordState);
		}
		else
		{
			Bg1.color = mColor;
			Bg2.color = mColor;
		}
	}

	/// <summary>
	/// The word shrinks from 3 at 10 per second while fading in at 5 per second. Alpha reaches 1
	/// after 0.2 s, when the scale has also come down to about 1, so snapping it to 1 removes the
	/// last frame's overshoot.
	/// </summary>
	private void WordStateUpdate()
	{
		mScale -= Time.deltaTime * 10f;
		mColor.a = mColor.a + Time.deltaTime * 5f;

		if (mColor.a >= 1f)
		{
			mScale = 1f;
			mColor.a = 1f;

			WordBorder.transform.localScale = new Vector3(mScale, mScale, 1f);
			Word.color = mColor;

			ChangeShowState(SHOW_STATE.WingState);
		}
		else
		{
			WordBorder.transform.localScale = new Vector3(mScale, mScale, 1f);
			Word.color = mColor;
		}
	}

	/// <summary>
	/// All three pairs turn toward 0 degrees at 180 per second, with the right wings at a positive
	/// angle and the left wings mirrored. They fade in from alpha 0.1 at 6 per second, which takes
	/// 0.15 s.
	/// </summary>
	private void WingStateUpdate()
	{
		float eular_rate = Time.deltaTime * 180f;
		float color_rate = Time.deltaTime * 6f;

		if (W1_Eular > 0)
		{
			W1_Eular -= eular_rate;
			if (W1_Eular < 0f)
			{
				W1_Eular = 0;
			}

			// Pair 1 starts pair 2 once it is under 5 degrees; from 20 degrees that takes about
			// 0.083 s.
			if (WingStateFlag <= 1)
			{
				if (W1_Eular < 5f)
				{
					WingStateFlag = 2;
				}
			}

			R_wing1.transform.localEulerAngles = new Vector3(0f, 0f, W1_Eular);
			L_wing1.transform.localEulerAngles = new Vector3(0f, 0f, -W1_Eular);
		}

		if (W1_Color.a < 1f)
		{
			W1_Color.a += color_rate;
			if (W1_Color.a > 1f)
			{
				W1_Color.a = 1f;
			}

			R_wing1.color = W1_Color;
			L_wing1.color = W1_Color;
		}

		if (WingStateFlag >= 2)
		{
			if (W2_Eular > 0)
			{
				W2_Eular -= eular_rate;
				if (W2_Eular < 0f)
				{
					W2_Eular = 0;
				}

				// Pair 2 starts pair 3 once it is under 20 degrees; from 42 degrees that takes
				// about 0.12 s.
				if (WingStateFlag <= 2) 
				{
					if (W2_Eular < 20f)
					{
						WingStateFlag = 3;
					}
				}

				R_wing2.transform.localEulerAngles = new Vector3(0f, 0f, W2_Eular);
				L_wing2.transform.localEulerAngles = new Vector3(0f, 0f, -W2_Eular);
			}

			if (W2_Color.a < 1f)
			{
				W2_Color.a += color_rate;
				if (W2_Color.a > 1f)
				{
					W2_Color.a = 1f;
				}

				R_wing2.color = W2_Color;
				L_wing2.color = W2_Color;
			}
		}

		// Pair 3 has no angle guard. Crossing 0 degrees (54 degrees at 180 per second, 0.3 s) ends
		// the wing stage, about 0.5 s after it began.
		if (WingStateFlag >= 3)
		{
			W3_Eular -= eular_rate;

			if (W3_Eular < 0f)
			{
				W3_Eular = 0;
				ChangeShowState(SHOW_STATE.WaitState);
			}

			R_wing3.transform.localEulerAngles = new Vector3(0f, 0f, W3_Eular);
			L_wing3.transform.localEulerAngles = new Vector3(0f, 0f, -W3_Eular);

			if (W3_Color.a < 1f)
			{
				W3_Color.a += color_rate;
				if (W3_Color.a > 1f)
				{
					W3_Color.a = 1f;
				}

				R_wing3.color = W3_Color;
				L_wing3.color = W3_Color;
			}
		}

		// The lights fade in at 3 per second from the alpha 0 set in WingStateInit. They finish
		// after about 0.33 s, before pair 3 stops.
		if (mColor.a < 1f)
		{
			mColor.a = mColor.a + Time.deltaTime * 3f;

			if (mColor.a > 1f)
			{
				mColor.a = 1f;
			}

			Light1.color = mColor;
			Light2.color = mColor;
		}
	}

	/// <summary>
	/// Holds the finished banner for 0.3 s.
	/// </summary>
	private void WaitStateUpdate()
	{
		mTimer += Time.deltaTime;

		if (mTimer > 0.3f)
		{
			ChangeShowState(SHOW_STATE.OutState);
		}
	}

	private void OutStateUpdate()
	{
		// Over the 0.25 s fade the banner grows from scale 1 to 2.
		mScale += Time.deltaTime * 4f;
		mAlpha -= Time.deltaTime * 4f;

		if (mAlpha <= 0f)
		{
			mAlpha = 0f;
			ChangeShowState(SHOW_STATE.EndState);
		}

		BattleVictory.transform.localScale = new Vector3(mScale, mScale, 1f);
		Panel.alpha = mAlpha;
	}

	private void EndStateUpdate()
	{
		BV_Collider.SetActive(false);
		BattleVictory.SetActive(false);

		// Returns to idle before Exit disables the component.
		ChangeShowState(SHOW_STATE.ReadyState);
		Exit();
	}

	/// <summary>
	/// Runs the setup first and then records the state. BgState and EndState have no setup.
	/// </summary>
	private void ChangeShowState(SHOW_STATE targetState)
	{
		switch (targetState)
		{
			case SHOW_STATE.ReadyState:
				break;
			case SHOW_STATE.StartState:
				StartStateInit();
				break;
			case SHOW_STATE.BgState:
				break;
			case SHOW_STATE.WordState:
				WordStateInit();
				break;
			case SHOW_STATE.WingState:
				WingStateInit();
				break;
			case SHOW_STATE.WaitState:
				WaitStateInit();
				break;
			case SHOW_STATE.OutState:
				OutStateInit();
				break;
			case SHOW_STATE.EndState:
				break;
		}

		mShowState = targetState;
	}

	private void StartStateInit()
	{
		BV_Collider.SetActive(true);
		BattleVictory.SetActive(true);

		// Resets the scale, which the previous OutState left at about 2.
		BattleVictory.transform.localScale = new Vector3(1f, 1f, 1f);
		
		Panel.alpha = 1f;

		mColor = new Color(1f, 1f, 1f, 0f);

		L_wing1.color = mColor;
		L_wing2.color = mColor;
		L_wing3.color = mColor;
		R_wing1.color = mColor;
		R_wing2.color = mColor;
		R_wing3.color = mColor;

		Bg1.color = mColor;
		Bg2.color = mColor;

		Light1.color = mColor;
		Light2.color = mColor;

		Word.color = mColor;
	}

	private void WordStateInit()
	{
		mScale = 3f;
		mColor = new Color(1f, 1f, 1f, 0f);

		WordBorder.transform.localScale = new Vector3(mScale, mScale, 1f);
	}

	/// <summary>
	/// Sets the starting angles to 20, 42 and 54 degrees and each wing's alpha to 0.1. mColor
	/// restarts at 0 for the light fade.
	/// </summary>
	private void WingStateInit()
	{
		W1_Eular = 20f;
		W2_Eular = 42f;
		W3_Eular = 54f;

		mColor = new Color(1f, 1f, 1f, 0f);
		W1_Color = new Color(1f, 1f, 1f, 0.1f);
		W2_Color = new Color(1f, 1f, 1f, 0.1f);
		W3_Color = new Color(1f, 1f, 1f, 0.1f);

		L_wing1.transform.localEulerAngles = new Vector3(0f, 0f, W1_Eular);
		R_wing1.transform.localEulerAngles = new Vector3(0f, 0f, W1_Eular);

		L_wing2.transform.localEulerAngles = new Vector3(0f, 0f, W2_Eular);
		R_wing2.transform.localEulerAngles = new Vector3(0f, 0f, W2_Eular);

		L_wing3.transform.localEulerAngles = new Vector3(0f, 0f, W3_Eular);
		R_wing3.transform.localEulerAngles = new Vector3(0f, 0f, W3_Eular);

		WingStateFlag = 1;
	}

	private void WaitStateInit()
	{
		mTimer = 0f;
	}

	private void OutStateInit()
	{
		mScale = 1f;
		mAlpha = 1f;
	}

	/// <summary>
	/// Entry point: re-enables Update and starts from StartState. A call made mid-play restarts the
	/// sequence.
	/// </summary>
	public void Enter()
	{
		enabled = true;

		ChangeShowState(SHOW_STATE.StartState);
	}

	/// <summary>
	/// Stops Update and tells UIStage that the result display is over.
	/// </summary>
	private void Exit()
	{
		enabled = false;

		UIStage.instance.BR_BattleResultOverResponse();
	}
}
