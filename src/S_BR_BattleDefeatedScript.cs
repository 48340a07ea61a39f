/*
 * Plays a one-shot defeat banner. Enter picks the wording for a Defeated, TimeOut or BossEscape
 * result, and Update then drives a state machine that runs Start, Show, Wait, Out and End in turn.
 * Show builds its animations in a cascade gated by StateFlag: background, then wings and words,
 * then lights. End hides the objects, disables the component and reports back through
 * UIStage.instance.BR_BattleResultOverResponse. Every transition goes through ChangeShowState,
 * which runs the target stage's setup before switching.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_BR_BattleDefeatedScript : MonoBehaviour
{
	/// <summary>
	/// ReadyState is the default and idle stage: Update has no case for it, so nothing animates
	/// until Enter is called.
	/// </summary>
	private enum SHOW_STATE
	{
		ReadyState,
		StartState,
		ShowState,
		WaitState,
		OutState,
		EndState
	}

	public UIPanel Panel;
	public GameObject BD_Collider;
	public GameObject BattleDefeated;

	public UISprite L_wing;
	public UISprite R_wing;
	public UISprite Bg1;
	public UISprite Bg2;
	public UISprite Light1;
	public UISprite Light2;

	public GameObject BgBorder;
	public GameObject WordParent;
	public GameObject Word_Defeated;
	public GameObject Word_TimeOut;
	public GameObject Word_Escaped;

	public List<UISprite> DefeatedList;
	public List<UISprite> TimeOutList;
	public List<UISprite> EscapedList;

	private SHOW_STATE mShowState;
	private BATTLE_RESULT ShowType;

	private float mTimer;
	private float mAlpha;

	private Color mColor;
	private Color WingColor;
	private Color BgColor;
	private Color LightColor;
	private Color WordColor;

	private float BgScale;
	private float WordPos;

	/// <summary>
	/// Gate inside ShowState: 1 while the background shrinks, 3 once it reaches scale 1, and 4 once
	/// the wings are opaque. It never holds 2, so the wing block starts at 3.
	/// </summary>
	private int StateFlag = 1;
	/// <summary>
	/// Word sprites chosen in StartStateInit; SetWordColor tints every entry.
	/// </summary>
	private List<UISprite> WordList;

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
			case SHOW_STATE.ShowState:
				ShowStateUpdate();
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
	/// Lets one frame pass with everything transparent, then enters ShowState, whose setup places
	/// the start positions.
	/// </summary>
	private void StartStateUpdate()
	{
		ChangeShowState(SHOW_STATE.ShowState);
	}

	private void ShowStateUpdate()
	{
		// The background zooms from 2.5 down to 1 at 7 per second, about 0.21 s. It fades in at
		// the same rate, so it is opaque after about 0.14 s, before the zoom ends.
		if (BgScale > 1f)
		{
			BgScale -= Time.deltaTime * 7f;
			if (BgScale <= 1f)
			{
				BgScale = 1f;
				StateFlag = 3;
			}

			BgBorder.transform.localScale = new Vector3(BgScale, BgScale, 1f);

			if (BgColor.a < 1f)
			{
				BgColor.a = BgColor.a + (Time.deltaTime * 7f);
				if (BgColor.a > 1f)
				{
					BgColor.a = 1f;
				}

				Bg1.color = BgColor;
				Bg2.color = BgColor;
			}
		}

		// The wings fade in at 3 per second, about 0.33 s, and then raise StateFlag to 4 to start
		// the lights.
		if (StateFlag >= 2)
		{
			if (WingColor.a < 1f)
			{
				WingColor.a = WingColor.a + (Time.deltaTime * 3f);
				if (WingColor.a >= 1f)
				{
					WingColor.a = 1f;
					StateFlag = 4;
				}

				L_wing.color = WingColor;
				R_wing.color = WingColor;
			}
		}

		// The words slide from y 180 to -75 at 400 per second (255 units, about 0.64 s) and fade
		// in at 1.5 per second (about 0.67 s). Both finish before the lights, which start after
		// the 0.33 s wing fade and take 0.5 s.
		if (StateFlag >= 3)
		{
			if (WordPos > -75f)
			{
				WordPos -= Time.deltaTime * 400f;
				if (WordPos < -75f)
				{
					WordPos = -75f;
				}

				WordParent.transform.localPosition = new Vector3(0f, WordPos, 0f);
			}

			if (WordColor.a < 1f)
			{
				WordColor.a = WordColor.a + (Time.deltaTime * 1.5f);
				if (WordColor.a > 1f)
				{
					WordColor.a = 1f;
				}

				SetWordColor(WordColor);
			}
		}

		if (StateFlag >= 4)
		{
			// Lights reaching full opacity is the only way out of ShowState.
			if (LightColor.a < 1f)
			{
				LightColor.a = LightColor.a + (Time.deltaTime * 2f);
				if (LightColor.a >= 1f)
				{
					LightColor.a = 1f;
					ChangeShowState(SHOW_STATE.WaitState);
				}

				Light1.color = LightColor;
				Light2.color = LightColor;
			}
		}
	}

	/// <summary>
	/// Holds the finished banner for 0.2 s before fading out.
	/// </summary>
	private void WaitStateUpdate()
	{
		mTimer += Time.deltaTime;
		if (mTimer > 0.2f)
		{
			ChangeShowState(SHOW_STATE.OutState);
		}
	}

	private void OutStateUpdate()
	{
		// Fades the whole panel at 4 per second, which takes 0.25 s from full alpha.
		mAlpha -= Time.deltaTime * 4f;
		if (mAlpha <= 0f)
		{
			mAlpha = 0f;
			ChangeShowState(SHOW_STATE.EndState);
		}

		Panel.alpha = mAlpha;
	}

	private void EndStateUpdate()
	{
		BD_Collider.SetActive(false);
		BattleDefeated.SetActive(false);

		// Returns to the idle stage before Exit, so the component is left in ReadyState for the
		// next Enter.
		ChangeShowState(SHOW_STATE.ReadyState);
		Exit();
	}

	/// <summary>
	/// Runs the target stage's setup first and then records the state, so the next Update calls
	/// that stage's update.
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
			case SHOW_STATE.ShowState:
				ShowStateInit();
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
		BD_Collider.SetActive(true);
		BattleDefeated.SetActive(true);

		Panel.alpha = 1f;

		mColor = new Color(1f, 1f, 1f, 0f);

		L_wing.color = mColor;
		R_wing.color = mColor;

		Bg1.color = mColor;
		Bg2.color = mColor;

		Light1.color = mColor;
		Light2.color = mColor;

		Word_Defeated.SetActive(false);
		Word_TimeOut.SetActive(false);
		Word_Escaped.SetActive(false);
		// Only the word object that matches the result is shown. For any other value all three
		// stay hidden and WordList keeps its earlier value.
		switch (ShowType)
		{
			case BATTLE_RESULT.Defeated:
				Word_Defeated.SetActive(true);
				WordList = DefeatedList;
				break;
			case BATTLE_RESULT.TimeOut:
				Word_TimeOut.SetActive(true);
				WordList = TimeOutList;
				break;
			case BATTLE_RESULT.BossEscape:
				Word_Escaped.SetActive(true);
				WordList = EscapedList;
				break;
		}

		SetWordColor(mColor);
	}

	/// <summary>
	/// Resets every animated value, so each Enter replays the whole cascade from the same start.
	/// </summary>
	private void ShowStateInit()
	{
		WingColor = new Color(1f, 1f, 1f, 0f);
		BgColor = new Color(1f, 1f, 1f, 0f);
		LightColor = new Color(1f, 1f, 1f, 0f);
		WordColor = new Color(1f, 1f, 1f, 0f);

		BgScale = (2.5f);
		BgBorder.transform.localScale = new Vector3(BgScale, BgScale, 1f);

		WordPos = (180f);
		WordParent.transform.localPosition = new Vector3(0f, WordPos, 0f);

		StateFlag = 1;
	}

	private void WaitStateInit()
	{
		mTimer = 0f;
	}

	private void OutStateInit()
	{
		mAlpha = 1f;
	}

	private void SetWordColor(Color color)
	{
		for (int i = 0; i < WordList.Count; ++i)
		{
			WordList[i].color = color;
		}
	}

	/// <summary>
	/// Entry point: re-enables Update, stores the result type and starts the sequence. Calling it
	/// again mid-play restarts from StartState.
	/// </summary>
	public void Enter(BATTLE_RESULT type)
	{
		enabled = true;

		ShowType = type;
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
