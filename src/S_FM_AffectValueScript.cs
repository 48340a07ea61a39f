/*
 * Floating combat number. ShowAffectInfo, or its tutorial variant, stores the value and flags, and
 * Init styles the label, element icon and up/down marks and starts an animation. Update then runs
 * a state machine that holds the number for 0.9 seconds, fades it out and hands the object back to
 * the stage that pooled it. The fromTutorial flag, set by whichever entry point was used, decides
 * whether UIStage or UITutorialStage receives it.
 */
using UnityEngine;


public class S_FM_AffectValueScript : MonoBehaviour
{
    public Animation Anim;
    public UILabel AffectValue;
    public GameObject elementIconRoot;
    public UISprite elementIcon;
    public UISprite UpMark;
    public UISprite downMark;

    private enum SHOW_STATE
    {
        Ready = 0,
        Play,
        Hyaline,
        Hide
    }

    private SHOW_STATE mShowState;
    private float mShowTimer;
    private Color mShowColor;

    private bool mIsSkill;
    private long mAffectValue;
    private bool mIsCri;

    private HURT_PROPERTY mHurtProperty;
    private int mPropertyX;

    private bool fromTutorial = false;

    // Use this for initialization
    void Start()
    {
        
    }

    private void Init()
    {
        // Positive values are drawn green as they are. Zero and negative values are drawn yellow
        // for skills or white otherwise, with the sign dropped, so -250 reads "250".
        if (mAffectValue > 0)
        {
            mShowColor = Color.green;
            AffectValue.text = mAffectValue.ToString();
        }
        else {
            mShowColor = mIsSkill ? Color.yellow : Color.white;
            AffectValue.text = System.Math.Abs(mAffectValue).ToString();
        }
        AffectValue.color = mShowColor;

        // Critical hits use double the normal scale for both icon and label (104 against 52, 120
        // against 60) and a thinner outline offset.
        if(mIsCri)
        {
            elementIcon.transform.localScale = new Vector3(104,104,1);
            AffectValue.transform.localScale = new Vector3(120,120,1);
            AffectValue.effectDistance = new Vector2(1,1);
            Anim.Play("crit_num");
        }
        else
        {
            elementIcon.transform.localScale = new Vector3(52,52,1);
            AffectValue.transform.localScale = new Vector3(60,60,1);
            AffectValue.effectDistance = new Vector2(2,2);
            Anim.Play("normal_num");
        }
        // Places the icon root left of the label by half the label's scaled width plus 10, so a
        // relative width of 2 at scale 60 gives x = -70.
        elementIconRoot.transform.localPosition = new Vector3((AffectValue.relativeSize.x * AffectValue.transform.localScale.x / -2) - 10, 0, 0);
        elementIcon.spriteName = DataProcessing.GetElementNameFromHurtProperty(mHurtProperty);
        elementIcon.gameObject.SetActive(mHurtProperty != HURT_PROPERTY.Empty);
        // A negative mPropertyX shows the up mark, a positive one shows the down mark, and zero
        // shows neither.
        UpMark.gameObject.SetActive(mPropertyX < 0);
        downMark.gameObject.SetActive(mPropertyX > 0);
        elementIcon.color = Color.white;
        UpMark.color = Color.white;
        downMark.color = Color.white;
        ChangeShowState(SHOW_STATE.Play);
    }

    // Update is called once per frame
    void Update()
    {
        switch (mShowState)
        {
            case SHOW_STATE.Ready:
                break;
            case SHOW_STATE.Play:
                mShowTimer += Time.deltaTime;
                if (mShowTimer > 0.9f)
                {
                    ChangeShowState(SHOW_STATE.Hyaline);
                }
                break;
            case SHOW_STATE.Hyaline:
                // Alpha drops by 3 per second, so a fully opaque number fades out in about a third
                // of a second.
                mShowColor.a -= Time.deltaTime * 3;
                if(mShowColor.a <= 0)
                {
                    mShowColor.a = 0;
                    ChangeShowState(SHOW_STATE.Hide);
                }
                AffectValue.color = mShowColor;
                elementIcon.color = new Color(1, 1, 1, mShowColor.a);
                UpMark.color = new Color(1, 1, 1, mShowColor.a);
                downMark.color = new Color(1, 1, 1, mShowColor.a);
                break;
            case SHOW_STATE.Hide:
                // Switching to Ready first stops Update from returning the object to the pool
                // again on later frames.
                ChangeShowState(SHOW_STATE.Ready);
                HideHurtNumber();
                break;
        }
    }

    private void ChangeShowState(SHOW_STATE targetState)
    {
        mShowState = targetState;
        switch (mShowState)
        {
            case SHOW_STATE.Ready:
                break;
            case SHOW_STATE.Play:
                mShowTimer = 0;
                break;
            case SHOW_STATE.Hyaline:
                break;
            case SHOW_STATE.Hide:
                break;
        }
    }

    public void ShowAffectInfo(bool isSkill, long affectValue, bool isCri,HURT_PROPERTY inputHitProperty,int inputPropertyX)
    {
        mIsSkill = isSkill;
        mAffectValue = affectValue;
        mIsCri = isCri;
        mHurtProperty = inputHitProperty;
        mPropertyX = inputPropertyX;
        Init();
        // The flag is set after Init, which works because it is only read when the fade finishes,
        // frames later.
        fromTutorial = false;
    }

    public void ShowAffectInfoFromTutorialStage(bool isSkill, long affectValue, bool isCri, HURT_PROPERTY inputHitProperty, int inputPropertyX)
    {
        ShowAffectInfo(isSkill, affectValue, isCri, inputHitProperty, inputPropertyX);
        fromTutorial = true;
    }

    private void HideHurtNumber()
    {
        if(!fromTutorial)
        {
            UIStage.instance.FM_ReturnAffectValueGo(this);
        }
        else
        {
            UITutorialStage.instance.FM_ReturnAffectValueGo(this);
        }
    }

}
