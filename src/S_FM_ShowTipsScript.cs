/*
 * Shows a status sprite above a unit. Each public entry point sets the sprite name and the
 * fromTutorial flag, and Init resets the colour to opaque white and plays the animation. Update
 * holds the sprite for 0.9 seconds, fades it at 3 alpha per second and returns the object to
 * UIStage or UITutorialStage according to the flag. The overloads without a flag use the
 * non-tutorial pool.
 */
using UnityEngine;

public class S_FM_ShowTipsScript : MonoBehaviour
{
    public Animation Anim;
    public UISprite ShowTips;

    enum SHOW_STATE
    {
        Ready = 0,
        Play,
        Hyaline,
        Hide
    }

    SHOW_STATE mShowState;
    float mShowTimer;
    Color mShowColor;

    bool mIsSkill;
    long mAffectValue;
    bool mIsCri;

    private bool fromTutorial = false;

    // Use this for initialization
    void Start()
    {
        
    }

    void Init()
    {
        // Reassigning full white restores the alpha that the last fade took to zero on a reused
        // object.
        mShowColor = Color.white;
        ShowTips.color = mShowColor;
        ShowTips.MakePixelPerfect();
        Anim.Play();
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
                mShowColor.a -= Time.deltaTime * 3;
                if (mShowColor.a <= 0)
                {
                    mShowColor.a = 0;
                    ChangeShowState(SHOW_STATE.Hide);
                }
                ShowTips.color = mShowColor;
                break;
            case SHOW_STATE.Hide:
                // Moving to Ready before the return keeps later frames from handing the object
                // back twice.
                ChangeShowState(SHOW_STATE.Ready);
                HideHurtNumber();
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
            case SHOW_STATE.Play:
                mShowTimer = 0;
                break;
            case SHOW_STATE.Hyaline:
                break;
            case SHOW_STATE.Hide:
                break;
        }
    }

    public void ShowTipsInfo(bool isSkill, int showTips)
    {
        ShowTipsInfo(isSkill, showTips, false);
    }

    public void ShowTipsInfo(bool isSkill, int showTips, bool isFromTutorial)
    {
        fromTutorial = isFromTutorial;

        string tipsName = string.Empty;

        // Codes 2 and 4 pick a yellow sprite for skills and a white one otherwise, and 5 and 6
        // both show parry. Codes not listed here leave tipsName at string.Empty.
        switch(showTips)
        {
            case 2:
                if (isSkill)
                {
                    tipsName = "Y_Immune";
                }
                else
                {
                    tipsName = "W_Immune";
                }
                break;
            case 4:
                if (isSkill)
                {
                    tipsName = "Y_Miss";
                }
                else
                {
                    tipsName = "W_Miss";
                }
                break;
            case 5:
            case 6:
                tipsName = "W_Parry";
                break;
            case 7:
                tipsName = "W_Withstand";
                break;
            case 8:
                tipsName = "W_Invalid";
                break;
        }

        // The sprite is resized right after the name change so its size matches the newly chosen
        // image.
        ShowTips.spriteName = tipsName;
        ShowTips.MakePixelPerfect();

        Init();
    }

    public void ShowTipsInfo_MI()
    {
        ShowTipsInfo_MI(false);
    }

    public void ShowTipsInfo_MI(bool isFromTutorial)
    {
        fromTutorial = isFromTutorial;
        // Always uses the yellow immune sprite, the same one code 2 gives when isSkill is true.
        ShowTips.spriteName = "Y_Immune";

        Init();
    }

    public void ShowTipsInfo_Disperse()
    {
        ShowTipsInfo_Disperse(false);
    }

    public void ShowTipsInfo_Disperse(bool isFromTutorial)
    {
        fromTutorial = isFromTutorial;
        ShowTips.spriteName = "W_Disperse";

        Init();
    }

    private void HideHurtNumber()
    {
        if(!fromTutorial)
        {
            UIStage.instance.FM_ReturnShowTipsGo(this);
        }
        else
        {
            UITutorialStage.instance.FM_ReturnShowTipsGo(this);
        }
    }
}
