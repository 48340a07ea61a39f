/*
 * Floating bonus tip that is created per use and destroys itself. Init sets its text from a type
 * and a percentage and starts it. It rises for 0.5 s, then keeps rising while it fades out, and
 * removes its own GameObject when the fade ends.
 */
using UnityEngine;

public class S_BT_AdditionTipsScript : MonoBehaviour
{
	private enum SHOW_STATE
	{
		StartState,
		ShowState,
		HideState,
		EndState,
	}

	public UILabel BT_Tips;

	private GameObject Self_Go;
	private Transform Self_TF;
	/// <summary>
	/// Defaults to StartState, which Update ignores, so nothing moves before Init.
	/// </summary>
	private SHOW_STATE mShowState;
	private Vector3 curPos;
	private float timer;
	private Color curColor;

	void Start()
	{
	}

	/// <summary>
	/// Must run before the tip animates. It caches references, sets the text and records the start
	/// position and color that the animation builds on.
	/// </summary>
	public void Init(int type, int pct)
	{
		Self_Go = gameObject;
		Self_TF = transform;

		SetTips(type, pct);

		curPos = Self_TF.localPosition;
		curColor = BT_Tips.color;

		ChangeShowState(SHOW_STATE.ShowState);
	}

	void Update()
	{
		switch (mShowState)
		{
			case SHOW_STATE.StartState:
				break;
			case SHOW_STATE.ShowState:
				timer += Time.deltaTime;
				curPos.y += Time.deltaTime * 20f;
				Self_TF.transform.localPosition = curPos;

				// The tip rises 20 units per second, so it climbs 10 units during the 0.5 s show
				// phase.
				if (timer > 0.5f)
				{
					ChangeShowState(SHOW_STATE.HideState);
				}
				break;
			case SHOW_STATE.HideState:
				curPos.y += Time.deltaTime * 20f;
				Self_TF.transform.localPosition = curPos;

				// Alpha falls at 2 per second, which takes 0.5 s from full opacity.
				curColor.a -= Time.deltaTime * 2f;
				if (curColor.a <= 0f)
				{
					curColor.a = 0f;
					ChangeShowState(SHOW_STATE.EndState);
				}
				BT_Tips.color = curColor;
				break;
			case SHOW_STATE.EndState:
				break;
		}
	}

	private void ChangeShowState(SHOW_STATE targetState)
	{
		mShowState = targetState;

		switch (mShowState)
		{
			case SHOW_STATE.StartState:
				break;
			case SHOW_STATE.ShowState:
				timer = 0f;
				break;
			case SHOW_STATE.HideState:
				break;
			case SHOW_STATE.EndState:
				// The tip destroys its own GameObject here.
				Destroy(Self_Go);
				break;
		}
	}

	private void SetTips(int type, int pct)
	{
		int txt_id = 0;
		// Types other than 1 to 3 leave txt_id at 0.
		switch (type)
		{
			case 1:
				txt_id = 474;
				break;
			case 2:
				txt_id = 475;
				break;
			case 3:
				txt_id = 476;
				break;
		}

		// Type 3 passes pct unchanged. Types 1 and 2 scale it: 1250 becomes 12, and 125 becomes 12
		// and then "1.2".
		if (type == 3)
		{
			BT_Tips.text = ScriptConfig.GetText(txt_id, pct);
		}
		else if (pct >= 1000)
		{
			BT_Tips.text = ScriptConfig.GetText(txt_id, pct/100);
		}
		else
		{
			pct = pct / 10;
			BT_Tips.text = ScriptConfig.GetText(txt_id, (pct/10f).ToString());
		}
	}
}
