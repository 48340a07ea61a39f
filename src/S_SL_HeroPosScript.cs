/*
 * Controls one hero slot in a lineup view: icon, border, element and career sprites, plus an HP
 * slider. ChangeHero fills or blanks the slot, and ChangeHeroBlood starts an HP slider animation.
 * ChangeToTranslucent and ChangeToNormal start an alpha fade: StartState passes straight into
 * ChangeState, where Update moves alpha one unit per second toward 0.5 or 1 and then returns to
 * ReadyState.
 */
using UnityEngine;

public class S_SL_HeroPosScript : MonoBehaviour
{
    private enum SHOW_STATE
    {
        ReadyState,
        StartState,
        ChangeState,
    }

    private enum SHOW_TYPE
    {
        Normal,
        Translucent,
    }

    public UISprite Border;
    public UISprite Icon;
    public UISprite Blood_Front;
    public UISprite Blood_Bg;
    public UISlider Blood;
    public UISprite elementIcon;
    public UISprite careerIcon;

    private SHOW_STATE mShowState;
    private SHOW_TYPE mShowType;
    private Color mColor;
    /// <summary>
    /// HP animation state: while mIsBloodUpdate is set, Update moves mCurBloodX toward
    /// mTargetBloodX.
    /// </summary>
    private bool mIsBloodUpdate;
    private float mCurBloodX;
    private float mTargetBloodX;

    void Start()
    {
    }

    void Update()
    {
        switch (mShowState)
        {
            case SHOW_STATE.ReadyState:

                break;
            case SHOW_STATE.StartState:

				break;
            case SHOW_STATE.ChangeState:

                switch (mShowType)
                {
                    case SHOW_TYPE.Normal:

                        // At this rate, fading back from 0.5 to 1 takes about half a second.
                        mColor.a += Time.deltaTime;

                        if (mColor.a >= 1)
                        {
                            mColor.a = 1;

                            ChangeShowState(SHOW_STATE.ReadyState);
                        }

                        break;
                    case SHOW_TYPE.Translucent:

                        mColor.a -= Time.deltaTime;

                        if (mColor.a <= 0.5f)
                        {
                            mColor.a = 0.5f;

                            ChangeShowState(SHOW_STATE.ReadyState);
                        }

                        break;
                }

                // Only these four sprites follow mColor; the element and career icons keep their
                // alpha.
                Border.color = mColor;
                Icon.color = mColor;
                Blood_Front.color = mColor;
                Blood_Bg.color = mColor;

                break;
        }

        if (mIsBloodUpdate)
        {
            // Rises at two units per second, e.g. 0.2 to 0.8 takes 0.3 s; a target below the
            // current value is reached by the clamp on the first frame.
            mCurBloodX += Time.deltaTime * 2;

            if(mCurBloodX >= mTargetBloodX)
            {
                mCurBloodX = mTargetBloodX;
                mIsBloodUpdate = false;
            }

            Blood.sliderValue = mCurBloodX;
        }

    }

    private void ChangeShowState(SHOW_STATE targetState)
    {
        mShowState = targetState;

        switch (mShowState)
        {
            case SHOW_STATE.ReadyState:

                


				break;
            case SHOW_STATE.StartState:

                ChangeShowState(SHOW_STATE.ChangeState);

                break;
            case SHOW_STATE.ChangeState:

                break;
        }
    }

    private void ChangeShowType(SHOW_TYPE targetType)
    {
        mShowType = targetType;

        switch (mShowType)
        {
            case SHOW_TYPE.Normal:

                // Both types fade from the border's current colour, so a reversal during a fade
                // starts from the present alpha.
                mColor = Border.color;

                ChangeShowState(SHOW_STATE.StartState);

                break;
            case SHOW_TYPE.Translucent:

                mColor = Border.color;

                ChangeShowState(SHOW_STATE.StartState);

                break;
        }
    }

    /// <summary>
    /// Resets to Normal and Ready without touching colours, then fills the slot.
    /// </summary>
    public void Init(int itemID, long hp, long fullHp)
    {
        mShowType = SHOW_TYPE.Normal;
        mShowState = SHOW_STATE.ReadyState;

        ChangeHero(itemID, hp, fullHp);
    }

    public void ChangeHero(int itemID, long hp, long fullHp)
    {
        // An item ID of zero or below clears the slot to placeholder sprites and hides the HP
        // slider.
        if (itemID > 0)
        {
            HeroConfig.HERO heroInfo = HeroConfig.HeroDict[itemID];

            Icon.spriteName = heroInfo.Icon;

			elementIcon.spriteName = DataProcessing.GetCardElementName (heroInfo);
			careerIcon.spriteName = DataProcessing.GetCardCareerName (heroInfo);

            Border.spriteName = DataProcessing.GetCardBorderName(heroInfo);

            Blood.gameObject.SetActive(true);

            // Multiplying by 1f forces float division, e.g. 300 of 1200 hp gives 0.25.
            Blood.sliderValue = hp * 1f / fullHp;
        }
        else
        {
            Icon.spriteName = "hyaline";

			elementIcon.spriteName = "hyaline";
			careerIcon.spriteName = "hyaline";

			Border.spriteName = "border0";

            Blood.gameObject.SetActive(false);
        }

        // Cancels any running HP animation so it cannot overwrite the value just set.
        mIsBloodUpdate = false;
    }

    public void ChangeHeroBlood(long hp, long fullHp)
    {
        mIsBloodUpdate = true;
        // Starts from the slider's displayed value, so a call during an animation continues from
        // where it is.
        mCurBloodX = Blood.sliderValue;
        mTargetBloodX = hp * 1f / fullHp;
    }

    public void ChangeToTranslucent()
    {
        // The guard avoids restarting a fade toward a type that is already current.
        if (mShowType != SHOW_TYPE.Translucent)
            ChangeShowType(SHOW_TYPE.Translucent);
    }

    public void ChangeToNormal()
    {
        if (mShowType != SHOW_TYPE.Normal)
            ChangeShowType(SHOW_TYPE.Normal);
    }

}
