/*
 * Shows a skill name or free text as a label that fades in, holds and fades out. ShowSkillTips
 * looks the name up in SkillConfig.SkillDict and ShowTips uses the given message. Update then
 * steps through Show, Wait, Hyaline and Hide before returning the object to the pool chosen by
 * fromTutorial.
 */
using UnityEngine;


public class S_FM_SkillTipsScript : MonoBehaviour
{
    public UILabel SkillTips;

    enum SHOW_STATE
    {
        Ready = 0,
        Show,
        Wait,
        Hyaline,
        Hide
    }

    SHOW_STATE mShowState;
    int mSkillID;
    float mShowTimer;

    Color mColor;

    private bool fromTutorial = false;

    // Use this for initialization
    void Start()
    {
        
    }

    void Init()
    {
        SkillConfig.SKILL skill = SkillConfig.SkillDict[mSkillID];

        SkillTips.text = skill.Name;
        ChangeShowState(SHOW_STATE.Show);
    }

    void Init(string msg)
    {
        SkillTips.text = msg;
        ChangeShowState(SHOW_STATE.Show);
    }
    
    // Update is called once per frame
    void Update()
    {
        switch (mShowState)
        {
            case SHOW_STATE.Ready:
                break;
            case SHOW_STATE.Show:
                // Alpha rises by 2 per second from the 0 set on entry, so fading in takes about
                // half a second.
                mColor.a += Time.deltaTime * 2;
                if (mColor.a >= 1)
                {
                    mColor.a = 1;
                    ChangeShowState(SHOW_STATE.Wait);
                }
                SkillTips.color = mColor;
                break;
            case SHOW_STATE.Wait:
                mShowTimer += Time.deltaTime;
                // Holds fully visible for 0.5 seconds, timed from the reset made when Wait is
                // entered.
                if(mShowTimer > 0.5f)
                {
                    ChangeShowState(SHOW_STATE.Hyaline);
                }
                break;
            case SHOW_STATE.Hyaline:
                // Fades out at the same rate, about half a second, so one tip lasts roughly 1.5
                // seconds.
                mColor.a -= Time.deltaTime * 2;
                if (mColor.a <= 0)
                {
                    mColor.a = 0;
                    ChangeShowState(SHOW_STATE.Hide);
                }
                SkillTips.color = mColor;
                break;
            case SHOW_STATE.Hide:
                // Ready is set first so the return runs only once.
                ChangeShowState(SHOW_STATE.Ready);
                HideSkillTips();
                break;
        }
    }

    void ChangeShowState(SHOW_STATE targetState)
    {
        mShowState = targetState;
        switch (mShowState)
        {
            case SHOW_STATE.Ready:
                break;
            case SHOW_STATE.Show:
                // Starting at alpha 0 makes every reuse fade in from invisible.
                mColor = new Color(1, 1, 1, 0);
                SkillTips.color = mColor;
                break;
            case SHOW_STATE.Wait:
                mShowTimer = 0;
                break;
            case SHOW_STATE.Hyaline:
                break;
            case SHOW_STATE.Hide:
                break;
        }
    }

    public void ShowSkillTips(int skillID)
    {
        this.fromTutorial = false;

        mSkillID = skillID;
        Init();
    }

    public void ShowSkillTipsFromTutorial(int skillID)
    {
        this.fromTutorial = true;

        mSkillID = skillID;
        Init();
    }

    /// <summary>
    /// Free-text tips always go back to the UIStage pool.
    /// </summary>
    public void ShowTips(string msg)
    {
        this.fromTutorial = false;
        Init(msg);
    }

    private void HideSkillTips()
    {
        if (!fromTutorial)
        {
            UIStage.instance.FM_ReturnSkillTipsGo(this);
        }
        else
        {
            UITutorialStage.instance.FM_ReturnSkillTipsGo(this);
        }
    }
}
