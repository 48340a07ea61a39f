/*
 * Fades a pair of border and icon sprites in or out. ChangeToNormal loads the sprite names for a
 * hero ID, shows both objects at zero alpha and starts a fade-in. ChangeToHyaline starts a
 * fade-out from the border's current color. Both go through ChangeShowType into StartState, which
 * enables the component and moves straight to ChangeState. There Update steps the shared mColor
 * each frame and copies it to both sprites, and at the limit it returns to ReadyState, which
 * disables the component again.
 */
using UnityEngine;

public class S_SL_SelectedScript : MonoBehaviour
{
	public UISprite Border;

	public UISprite Icon;

	private S_SL_SelectedScript.SHOW_STATE mShowState;

	private S_SL_SelectedScript.SHOW_TYPE mShowType;

	private Color mColor;

	private void Start()
	{
	}

	private void Update()
	{
		switch (this.mShowState)
		{
		case S_SL_SelectedScript.SHOW_STATE.ReadyState:
		{
			return;
		}
		case S_SL_SelectedScript.SHOW_STATE.StartState:
		{
			return;
		}
		case S_SL_SelectedScript.SHOW_STATE.ChangeState:
		{
			switch (this.mShowType)
			{
			case S_SL_SelectedScript.SHOW_TYPE.Normal:
			{
				// Alpha changes by 3 per second, so a full fade takes about a third of a second;
				// at 60 fps each frame adds 0.05.
				this.mColor.a = this.mColor.a + (Time.deltaTime * 3f);
				if (this.mColor.a >= 1f)
				{
					this.mColor.a = 1f;
					// ReadyState disables the component so Update stops, but the clamped color is
					// still applied to both sprites below before returning.
					this.ChangeShowState(S_SL_SelectedScript.SHOW_STATE.ReadyState);
				}
				break;
			}
			case S_SL_SelectedScript.SHOW_TYPE.Hyaline:
			{
				this.mColor.a = this.mColor.a - (Time.deltaTime * 3f);
				if (this.mColor.a <= 0f)
				{
					this.mColor.a = 0f;
					this.ChangeShowState(S_SL_SelectedScript.SHOW_STATE.ReadyState);
					// The objects are hidden only after the fade-out has reached zero alpha.
					this.Border.gameObject.SetActive(false);
					this.Icon.gameObject.SetActive(false);
				}
				break;
			}
			default:
			{
				break;
			}
			}
			this.Border.color = this.mColor;
			this.Icon.color = this.mColor;
			return;
		}
		default:
		{
			return;
		}
		}
	}

	public void ChangeToHyaline()
	{
		this.ChangeShowType(S_SL_SelectedScript.SHOW_TYPE.Hyaline);
	}

	public void ChangeToNormal(int itemID)
	{
		// Indexing the dictionary throws KeyNotFoundException when itemID is not a key in
		// HeroDict.
		HeroConfig.HERO dict = HeroConfig.HeroDict[itemID];
		this.Icon.spriteName = dict.Icon;
		this.Border.spriteName = DataProcessing.GetCardBorderName(dict);
		this.ChangeShowType(S_SL_SelectedScript.SHOW_TYPE.Normal);
	}

	private void ChangeShowState(S_SL_SelectedScript.SHOW_STATE targetState)
	{
		this.mShowState = targetState;
		switch (this.mShowState)
		{
		case S_SL_SelectedScript.SHOW_STATE.ReadyState:
		{
			base.enabled = false;
			return;
		}
		case S_SL_SelectedScript.SHOW_STATE.StartState:
		{
			base.enabled = true;
			this.ChangeShowState(S_SL_SelectedScript.SHOW_STATE.ChangeState);
			return;
		}
		case S_SL_SelectedScript.SHOW_STATE.ChangeState:
		{
			return;
		}
		default:
		{
			return;
		}
		}
	}

	private void ChangeShowType(S_SL_SelectedScript.SHOW_TYPE targetType)
	{
		this.mShowType = targetType;
		switch (this.mShowType)
		{
		case S_SL_SelectedScript.SHOW_TYPE.Normal:
		{
			this.Border.gameObject.SetActive(true);
			this.Icon.gameObject.SetActive(true);
			this.mColor = new Color(1f, 1f, 1f, 0f);
			this.Border.color = this.mColor;
			this.Icon.color = this.mColor;
			this.ChangeShowState(S_SL_SelectedScript.SHOW_STATE.StartState);
			break;
		}
		case S_SL_SelectedScript.SHOW_TYPE.Hyaline:
		{
			// The fade-out starts from the border's current color, which the fade keeps equal to
			// the icon's. A call made during a fade-in therefore reverses from the alpha reached
			// so far.
			this.mColor = this.Border.color;
			this.ChangeShowState(S_SL_SelectedScript.SHOW_STATE.StartState);
			break;
		}
		default:
		{
			break;
		}
		}
	}

	private enum SHOW_STATE
	{
		ReadyState,
		StartState,
		ChangeState
	}

	private enum SHOW_TYPE
	{
		Normal,
		Hyaline
	}
}
