/*
 * Shows one floating combat number or an Immune/Miss sprite, then fades it out. ShowHurtInfo
 * stores the value and kind and enters Play, which picks label or sprite, colour, scale and
 * animation clip. Update keeps Play for 0.9 s and fades alpha to zero over about 0.33 s in
 * Hyaline, then passes through Hide back to Ready. time is reset on entering Play and Hyaline, so
 * each phase measures its own length.
 */
using UnityEngine;

public class S_BB_HurtValueScript : MonoBehaviour
{
	private enum SHOW_STATE
	{
		Ready,
		Play,
		Hyaline,
		Hide
	}

	public UILabel BB_HurtValue;

	public UISprite BB_Tips;

	public Animation BB_Anim;

	private S_BB_HurtValueScript.SHOW_STATE mShowState;

	/// <summary>
	/// True when the sprite is shown instead of the label; the fade applies to whichever this
	/// selects.
	/// </summary>
	private bool isSprite;

	private float time;

	private Color color;

	private bool mIsSkill;

	private long mAffactValue;

	/// <summary>
	/// Values 2 and 4 pick the Immune and Miss sprites, 3 picks the larger crit number, and 0, 1,
	/// 5, 6 and 7 pick the normal number. Any other value leaves the clip name empty.
	/// </summary>
	private int mShowTips;

	private bool formTutorial;

	private Color white = Color.white;

	private Color yellow = Color.yellow;

	private Color green = Color.green;

	private void Start()
	{
	}

	private void Update()
	{
		switch (this.mShowState)
		{
		case S_BB_HurtValueScript.SHOW_STATE.Ready:
			break;
		case S_BB_HurtValueScript.SHOW_STATE.Play:
			this.time += Time.deltaTime;
			if (this.time > 0.9f)
			{
				this.ChangeShowState(S_BB_HurtValueScript.SHOW_STATE.Hyaline);
			}
			break;
		case S_BB_HurtValueScript.SHOW_STATE.Hyaline:
			this.time += Time.deltaTime;
			if (this.time < 0.33f)
			{
				// Alpha drops by 3 per second, so an opaque colour nears 0 after 0.33 s; the else
				// branch then sets it to exactly 0.
				this.color.a -= Time.deltaTime * 3f;
				if (this.isSprite)
				{
					this.BB_Tips.color = this.color;
				}
				else
				{
					this.BB_HurtValue.color = this.color;
				}
			}
			else
			{
				this.color.a = 0f;
				if (this.isSprite)
				{
					this.BB_Tips.color = this.color;
				}
				else
				{
					this.BB_HurtValue.color = this.color;
				}
				this.ChangeShowState(S_BB_HurtValueScript.SHOW_STATE.Hide);
			}
			break;
		case S_BB_HurtValueScript.SHOW_STATE.Hide:
			this.ChangeShowState(S_BB_HurtValueScript.SHOW_STATE.Ready);
			this.HideHurtNumber();
			break;
		}
	}

	private void ChangeShowState(S_BB_HurtValueScript.SHOW_STATE targetState)
	{
		switch (targetState)
		{
		case S_BB_HurtValueScript.SHOW_STATE.Ready:
			break;
		case S_BB_HurtValueScript.SHOW_STATE.Play:
			this.PlayStateInit();
			break;
		case S_BB_HurtValueScript.SHOW_STATE.Hyaline:
			this.time = 0f;
			if (this.isSprite)
			{
				// The fade starts from the current colour of whichever element is visible.
				this.color = this.BB_Tips.color;
			}
			else
			{
				this.color = this.BB_HurtValue.color;
			}
			break;
		case S_BB_HurtValueScript.SHOW_STATE.Hide:
			break;
		}
		this.mShowState = targetState;
	}

	private void PlayStateInit()
	{
		string empty = string.Empty;
		if (this.mShowTips == 2 || this.mShowTips == 4)
		{
			this.isSprite = true;
			this.BB_HurtValue.text = string.Empty;
			this.BB_Tips.gameObject.SetActive(true);
			Color tipsColor = this.BB_Tips.color;
			// Alpha goes back to 1 because an earlier fade on this component leaves it at 0.
			tipsColor.a = 1f;
			this.BB_Tips.color = tipsColor;
			string text = string.Empty;
			if (this.mShowTips == 2)
			{
				text = "Immune";
			}
			else
			{
				text = "Miss";
			}
			if (this.mIsSkill)
			{
				// Sprite names get Y_ for skill hits and M_ otherwise, for example "Y_Miss".
				text = "Y_" + text;
				empty = "normal_num";
			}
			else
			{
				text = "M_" + text;
				empty = "normal_num";
			}
			this.BB_Tips.spriteName = text;
			this.BB_Tips.MakePixelPerfect();
		}
		else
		{
			this.isSprite = false;
			this.BB_Tips.gameObject.SetActive(false);
			// Positive values show in green. Zero or negative values show their absolute value, in
			// yellow for skills and white otherwise; for example, -250 shows "250".
			if (this.mAffactValue > 0L)
			{
				this.BB_HurtValue.color = this.green;
				this.BB_HurtValue.text = this.mAffactValue.ToString();
			}
			else
			{
				if (this.mIsSkill)
				{
					this.BB_HurtValue.color = this.yellow;
				}
				else
				{
					this.BB_HurtValue.color = this.white;
				}
				this.BB_HurtValue.text = System.Math.Abs(this.mAffactValue).ToString();
			}
			switch (this.mShowTips)
			{
			case 0:
			case 1:
			case 5:
			case 6:
			case 7:
				this.BB_HurtValue.transform.localScale = new Vector3(96f, 96f, 1f);
				empty = "normal_num";
				break;
			case 3:
				this.BB_HurtValue.transform.localScale = new Vector3(128f, 128f, 1f);
				empty = "crit_num";
				break;
			}
		}
		// Plays the clip chosen above by name, either normal_num or crit_num.
		this.BB_Anim.Play(empty);
		this.time = 0f;
	}

	public void ShowHurtInfo(bool isSkill, long affactValue, int showTips)
	{
		this.mIsSkill = isSkill;
		this.mAffactValue = affactValue;
		this.mShowTips = showTips;
		this.formTutorial = false;
		this.ChangeShowState(S_BB_HurtValueScript.SHOW_STATE.Play);
	}

	public void ShowHurtInfoFromTutorialStage(bool isSkill, long affactValue, int showTips)
	{
		this.mIsSkill = isSkill;
		this.mAffactValue = affactValue;
		this.mShowTips = showTips;
		// Same as ShowHurtInfo except that formTutorial is set to true.
		this.formTutorial = true;
		this.ChangeShowState(S_BB_HurtValueScript.SHOW_STATE.Play);
	}

	private void HideHurtNumber()
	{
	}
}
