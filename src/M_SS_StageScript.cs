/*
 * Runs a stage-select panel for one big stage, with three formation slots, four level slots, the
 * player's and the enemy lineups and an exploration progress bar. Init reads the big stage from
 * config. DataInit builds the slot entries from player data, and StageInit paints them and selects
 * the defaults. ShowInit reads the selected level, so it has to follow Init, and it starts a timed
 * reveal that Update advances: wait, animate the bar, play the unlock animations and mark newly
 * opened levels, then hand off to the next big stage or release the collider. Button scripts call
 * SelectLineUp, SelectLevel and StartStage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class M_SS_StageScript : MonoBehaviour
{
    public UILabel SS_Title;

    public List<UISprite> SS_LineUp = new List<UISprite>();
    public List<UISprite> SS_LineUpBg = new List<UISprite>();
    public List<UISprite> SS_Level = new List<UISprite>();
    public List<UISprite> SS_LevelBg = new List<UISprite>();
    public List<M_SS_HeroIcon> myHeroIconList = new List<M_SS_HeroIcon>();
    public List<M_SS_HeroIcon> enemyHeroIconList = new List<M_SS_HeroIcon>();

    public UISlider SS_Progress;
    public GameObject SS_BarTipsParent;
    public UILabel SS_BarTips;

    public GameObject SS_StageNewTips;
    public Animation SS_Left;
    public Animation SS_Right;

    public GameObject animationGOOnRewardBtn;

    /// <summary>
    /// Current step of the reveal. Update acts on it every frame, and ChangeShowState is the only
    /// place that writes it.
    /// </summary>
    SHOW_STATE mShowState;

    C_PlayerInfo mPlayerInfo;
    int mBigStageID;
    int mDefaultSmallStageID;
    StageConfig.BIGSTAGE_INFO mBigStageInfo;

    /// <summary>
    /// Indexes into mLineUpList and mLevelList. DataInit sets them to -1 so the equal-index guard
    /// in SetSelectLineUp and SetStageLevel never skips the first selection.
    /// </summary>
    int mSelectFormationIndex;
    int mSelectLevelIndex;
    int mDefaultFormationIndex;
    int mDefaultLevelIndex;
    bool mDefaultDirect;

    List<LINEUP> mLineUpList;
    List<STAGE_LEVEL> mLevelList;

    /// <summary>
    /// Bar values in percent (0 to 100). mCurX moves from mStartX toward mMoveEndX and stops once
    /// it passes mEndX.
    /// </summary>
    float mStartX;
    float mMoveEndX;
    float mEndX;
    float mCurX;
    bool isProgressUpdate;

    /// <summary>
    /// Reveal inputs from ShowInit. mNewStartX and mNewEndX are the bar percentages the Progress
    /// state animates between.
    /// </summary>
    int mNewExploreNum;
    List<int> mNewSmallStageList;
    bool mHasNewBigStage;

    int mNewStartX;
    int mNewEndX;

    /// <summary>
    /// Seconds spent so far in the current timed state, either Wait1 or Anim.
    /// </summary>
    float mShowTime;
    #region Local Cache
    /// <summary>
    /// indexCache holds the last selected level for the parameterless UpdateRewardBtnAnim.
    /// smallStageExploreNumCache holds the explore target of the level on show and is used by
    /// SetBarTips and the Progress state.
    /// </summary>
    int indexCache;
    int smallStageExploreNumCache;
    #endregion
    void Awake()
    {
        mPlayerInfo = GameData.instance.PlayerInfo;
        // DataInit clears these lists instead of creating them, so they must exist before Init
        // runs.
        mLineUpList = new List<LINEUP>();
        mLevelList = new List<STAGE_LEVEL>();
    }

    void Start()
    {
    }

    public void Init(int bigStageID, int defaultSmallStageID, bool defaultDirect)
    {
        mBigStageID = bigStageID;
        mDefaultSmallStageID = defaultSmallStageID;
        mDefaultDirect = defaultDirect; 
        C_Stages stages = mPlayerInfo.Stages;

        mBigStageInfo = StageConfig.BigStageDict[bigStageID];

        SS_Title.text = mBigStageInfo.Name;

        DataInit();

        StageInit();
    }

    public void ShowInit(int newExploreNum, List<int> newSmallStageList, bool hasNewBigStage)
    {
        mNewExploreNum = newExploreNum;
        mNewSmallStageList = newSmallStageList;
        mHasNewBigStage = hasNewBigStage;

        // Reads the level selected during Init; before Init mSelectLevelIndex is -1 and this index
        // fails.
        int smallStageId = mLevelList[mSelectLevelIndex].smallStageID;
        int curExploreNum = 0;
        // A small stage missing from SmallStageExploreNum counts as 0 explores.
        if (mPlayerInfo.Stages.SmallStageExploreNum.ContainsKey(smallStageId))
        {
            curExploreNum = mPlayerInfo.Stages.SmallStageExploreNum[smallStageId];
        }
        StageConfig.SMALLSTAGE_INFO smallStageInfo = StageConfig.SmallStageDict[smallStageId];

        // The reveal runs only while the level is unfinished; a finished level just gets its label
        // with the target count given as both values.
        if (curExploreNum < smallStageInfo.ExploreNum)
        {
            // Integer percent, truncated. With ExploreNum 8, curExploreNum 3 gives 37 and
            // newExploreNum 5 gives 62; a newExploreNum of 8 or more pins the end at 100.
            mNewStartX = curExploreNum * 100 / smallStageInfo.ExploreNum;
            if (newExploreNum >= smallStageInfo.ExploreNum)
            {
                mNewEndX = 100;
            }
            else
            {
                mNewEndX = newExploreNum * 100 / smallStageInfo.ExploreNum;
            }

            // ProgressUpdateFinish closes this collider again when nothing new opened; otherwise
            // the End state closes it, unless a new big stage follows.
            UIMain.instance.SP_OpenStageCollider();
            
            ChangeShowState(SHOW_STATE.Wait1);
        }
        else
        {
            List<string> paramList = new List<string>() { smallStageInfo.ExploreNum.ToString(), smallStageInfo.ExploreNum.ToString() };
            SS_BarTips.text = ScriptConfig.GetText(459, paramList);
        }
    }

    void DataInit()
    {
        isProgressUpdate = false;
        mSelectLevelIndex = -1;
        mSelectFormationIndex = -1;

        mLineUpList.Clear();
        mLevelList.Clear();

        // Formation IDs start at 1 and list indexes at 0, so last used ID 2 maps to index 1.
        mDefaultFormationIndex = mPlayerInfo.Formations.LastUsedFormationId - 1;

        // A slot is active only if a formation with its ID exists and has slot cards. A slot with
        // no matching formation keeps isActived false.
        for (int i = 0; i < 3; i++)
        {
            LINEUP item = new LINEUP();
            item.formationID = i + 1;
            item.lineUp = SS_LineUp[i];
            item.lineUpBg = SS_LineUpBg[i];

            for (int j = 0; j < mPlayerInfo.Formations.Formations.Count; j++)
            {
                C_Formation formation = mPlayerInfo.Formations.Formations[j];

                if (formation.FormationID == item.formationID)
                {
                    item.isActived = formation.SlotCards.Count > 0;
                    // If the last used formation exists but holds no cards, it stops being the
                    // default.
                    if (mDefaultFormationIndex + 1 == item.formationID && !item.isActived)
                    {
                        mDefaultFormationIndex = -1;
                    }
                    break;
                }
            }

            mLineUpList.Add(item);
        }

        // Fallback is the first active slot, or index 0 if no slot is active, even though that
        // slot is inactive.
        if (mDefaultFormationIndex < 0)
        {
            for (int i = 0; i < mLineUpList.Count; i++)
            {
                if (mLineUpList[i].isActived)
                {
                    mDefaultFormationIndex = i;
                    break;
                }
            }

            if (mDefaultFormationIndex < 0)
            {
                mDefaultFormationIndex = 0;
            }
        }

        // Slots beyond the big stage's SmallStageList keep smallStageID 0 and stay inactive.
        for (int i = 0; i < 4; i++)
        {
            STAGE_LEVEL item = new STAGE_LEVEL();
            item.level = SS_Level[i];
            item.levelBg = SS_LevelBg[i];

            if (i < mBigStageInfo.SmallStageList.Count)
            {
                item.smallStageID = mBigStageInfo.SmallStageList[i];
                if (mPlayerInfo.Stages.OpenedStageList.Contains(item.smallStageID))
                {
                    item.isActived = true;
                }
                else
                {
                    item.isActived = false;
                }
            }
            else
            {
                item.isActived = false;
            }

            mLevelList.Add(item);
        }

        // A negative requested ID picks the last active level, not the first. A requested ID that
        // is not in this big stage falls back to index 0.
        mDefaultLevelIndex = 0;
        if (mDefaultSmallStageID < 0)
        {
            for (int i = 0; i < mLevelList.Count; i++)
            {
                STAGE_LEVEL level = mLevelList[i];
                if (level.isActived)
                {
                    mDefaultLevelIndex = i;
                }
            }
        }
        else
        {
            for (int i = 0; i < mLevelList.Count; i++)
            {
                STAGE_LEVEL level = mLevelList[i];
                if (level.smallStageID == mDefaultSmallStageID)
                {
                    mDefaultLevelIndex = i;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Runs after DataInit has reset both selection indexes to -1, so both default selections take
    /// effect and paint the selected background.
    /// </summary>
    void StageInit()
    {
        for (int i = 0; i < mLineUpList.Count; i++)
        {
            LINEUP item = mLineUpList[i];
            if (item.isActived)
            {
                item.lineUp.spriteName = "lineup_1";
                item.lineUpBg.spriteName = "select_1";
            }
            else
            {
                item.lineUp.spriteName = "lineup_2";
                item.lineUpBg.spriteName = "select_3";
            }
        }

        for (int i = 0; i < mLevelList.Count; i++)
        {
            STAGE_LEVEL item = mLevelList[i];

            if (item.isActived)
            {
                item.levelBg.spriteName = "select_1";
            }
            else
            {
                item.levelBg.spriteName = "select_3";
            }

            item.level.spriteName = GetLevelIconName(i, item.isActived);
        }

        SetSelectLineUp(mDefaultFormationIndex);
        SetStageLevel(mDefaultLevelIndex, mDefaultDirect);
    }

    /// <summary>
    /// The bar step runs first, so a bar that finishes in this frame moves the state on, and the
    /// new state's update runs in the same frame.
    /// </summary>
    void Update()
    {
        ProgressUpdate();

        ShowStateUpdate();
    }

    /// <summary>
    /// Runs the entry action of targetState, then stores it. Timed moves happen in ShowStateUpdate
    /// (Wait1 goes to Progress after 1 s, Anim goes to End after 2 s, End goes to Ready at once);
    /// ProgressUpdateFinish ends Progress.
    /// </summary>
    void ChangeShowState(SHOW_STATE targetState)
    {
        switch (targetState)
        {
            case SHOW_STATE.Ready:
                break;
            case SHOW_STATE.Wait1:
                mShowTime = 0;
                break;
            case SHOW_STATE.Progress:
                // Animates the bar with the explore target cached when the selected level was last
                // shown.
                SetStageProgress(mNewStartX, mNewEndX, smallStageExploreNumCache);
                break;
            case SHOW_STATE.Anim:
                SS_StageNewTips.SetActive(true);
                SS_Left.Play();
                SS_Right.Play();
                mShowTime = 0;
                break;
            case SHOW_STATE.End:
                SS_StageNewTips.SetActive(false);
                // Every newly opened small stage that belongs to this big stage is marked active,
                // gets the active sprites and plays the unlock particle.
                bool needTrigerGuide = false;
                for (int i = 0; i < mNewSmallStageList.Count; i++)
                {
                    int smallStageID = mNewSmallStageList[i];

                    for (int j = 0; j < mLevelList.Count; j++)
                    {
                        STAGE_LEVEL level = mLevelList[j];
                        if (smallStageID == level.smallStageID)
                        {
                            level.isActived = true;
                            level.levelBg.spriteName = "select_1";
                            level.level.spriteName = GetLevelIconName(j, level.isActived);

                            PlayParticle(level.level.transform);
                        }
                    }

                    if (smallStageID == 1007)
                    {
                        needTrigerGuide = true;
                    }
                }

                if (needTrigerGuide)
                {
                    GuideManager.instance.CheckGuide(19, true);
                }

                // 更新宝箱栏动画状态
                UpdateRewardBtnAnim();
                break;
        }

        mShowState = targetState;
    }

    void ShowStateUpdate()
    {
        switch (mShowState)
        {
            case SHOW_STATE.Ready:
                break;
            case SHOW_STATE.Wait1:
                mShowTime += Time.deltaTime;
                if (mShowTime > 1f)
                {
                    ChangeShowState(SHOW_STATE.Progress);
                }
                break;
            case SHOW_STATE.Progress:
                break;
            case SHOW_STATE.Anim:
                mShowTime += Time.deltaTime;
                if (mShowTime > 2f)
                {
                    ChangeShowState(SHOW_STATE.End);
                }
                break;
            case SHOW_STATE.End:
                // End lasts one frame: it starts the delayed hand-off to the next big stage or
                // releases the collider, then returns to Ready.
                if (mHasNewBigStage)
                {
                    StartCoroutine(DelayedStartNewBigStage());
                }
                else
                {
                    UIMain.instance.SP_CloseStageCollider();
                }
                ChangeShowState(SHOW_STATE.Ready);
                break;
        }
    }

    IEnumerator DelayedStartNewBigStage()
    {
        yield return new WaitForSeconds(1.5f);
        UIMain.instance.SP_StartNewBigStage();
    }

    /// <summary>
    /// Called once each time a bar animation reaches mEndX. It advances the state only during the
    /// reveal, but it refreshes the reward animation after any bar animation, including one started
    /// by a level selection.
    /// </summary>
    void ProgressUpdateFinish()
    {
        if (mShowState == SHOW_STATE.Progress)
        {
            // With no newly opened stages there is nothing left to animate, so the reveal ends
            // here and the collider is released.
            if (mNewSmallStageList.Count > 0)
            {
                ChangeShowState(SHOW_STATE.Anim);
            }
            else
            {
                UIMain.instance.SP_CloseStageCollider();
                ChangeShowState(SHOW_STATE.Ready);
            }
        }

        // 更新宝箱栏动画状态
        UpdateRewardBtnAnim();
    }

    /// <summary>
    /// Only active slots get the selected or normal background; inactive slots keep their disabled
    /// sprite.
    /// </summary>
    void SetSelectLineUp(int index)
    {
        if (index == mSelectFormationIndex) return;

        mSelectFormationIndex = index;
        int formationID = 0;
        for (int i = 0; i < mLineUpList.Count; i++)
        {
            LINEUP item = mLineUpList[i];

            if (i == index)
            {
                formationID = item.formationID;
                if (item.isActived)
                {
                    item.lineUpBg.spriteName = "select_2";
                }
            }
            else if (item.isActived)
            {
                item.lineUpBg.spriteName = "select_1";
            }
        }

        // Slot j shows the owned card whose InstanceID equals the slot's Value. Slots from
        // SlotCards.Count up to 5 are cleared, so myHeroIconList needs six entries.
        List<C_Card> myCards = mPlayerInfo.Cards.Cards;
        for (int i = 0; i < mPlayerInfo.Formations.Formations.Count; i++)
        {
            C_Formation formation = mPlayerInfo.Formations.Formations[i];

            if (formation.FormationID == formationID)
            {
                for (int j = 0; j < formation.SlotCards.Count; j++)
                {
                    C_KeyPair keyPairInfo = formation.SlotCards[j];
                    int instanceID = (int)keyPairInfo.Value;

                    for (int k = 0; k < myCards.Count; k++)
                    {
                        C_Card card = myCards[k];
                        if (card.InstanceID == instanceID)
                        {
                            myHeroIconList[j].SetInfo(card);
                        }
                    }
                }

                for (int j = formation.SlotCards.Count; j < 6; j++)
                {
                    myHeroIconList[j].SetInfo(null);
                }

                break;
            }
        }
    }

    void SetStageLevel(int index, bool direct)
    {
        if (index == mSelectLevelIndex) return;

        mSelectLevelIndex = index;
        int smallStageId = 0;
        for (int i = 0; i < mLevelList.Count; i++)
        {
            STAGE_LEVEL item = mLevelList[i];

            if (index == i)
            {
                smallStageId = item.smallStageID;
                if (item.isActived)
                {
                    item.levelBg.spriteName = "select_2";
                }
            }
            else if (item.isActived)
            {
                item.levelBg.spriteName = "select_1";
            }
        }

        StageConfig.SMALLSTAGE_INFO smallStageInfo = StageConfig.SmallStageDict[smallStageId];
        // Enemy icons show the preview item IDs in order, and the rest of the six are cleared.
        for (int i = 0; i < smallStageInfo.PreviewIconList.Count; i++)
        {
            int cardID = smallStageInfo.PreviewIconList[i];
            enemyHeroIconList[i].SetInfo(cardID);
        }

        for (int i = smallStageInfo.PreviewIconList.Count; i < 6; i++)
        {
            enemyHeroIconList[i].SetInfo(null);
        }

        int curExploreNum = 0;
        if (mPlayerInfo.Stages.SmallStageExploreNum.ContainsKey(smallStageId))
        {
            curExploreNum = mPlayerInfo.Stages.SmallStageExploreNum[smallStageId];
        }
        // Clamping keeps the bar at 100% or below: ExploreNum 8 with 10 explores gives 8 * 100 / 8
        // = 100.
        if (curExploreNum > smallStageInfo.ExploreNum)
        {
            curExploreNum = smallStageInfo.ExploreNum;
        }
        int endX = curExploreNum * 100 / smallStageInfo.ExploreNum;

        // A direct set moves the bar at once and leaves the label alone. Otherwise the bar
        // animates up from 0 and the label follows it.
        if (direct)
        {
            SetStageProgressDirect(endX, smallStageInfo.ExploreNum);
        }
        else
        {
            SetStageProgress(0, endX, smallStageInfo.ExploreNum);
        }

        // 更新宝箱栏动画状态
        UpdateRewardBtnAnim(index);
    }

    /// <summary>
    /// The animation shows when any small stage of this big stage has reached its explore target
    /// and is not in RewardGottenList. The index only updates indexCache.
    /// </summary>
    void UpdateRewardBtnAnim(int index)
    {
        indexCache = index;
        C_Stages stages = mPlayerInfo.Stages;
        StageConfig.BIGSTAGE_INFO bigStageInfo = StageConfig.BigStageDict[mBigStageID];
        bool anyAvailableReward = false;
        for (int i = 0; i < bigStageInfo.SmallStageList.Count; i++)
        {
            int smallStageID = bigStageInfo.SmallStageList[i];
            StageConfig.SMALLSTAGE_INFO smallStageInfo = StageConfig.SmallStageDict[smallStageID];

            AwardConfig.AWARD awardInfo = AwardConfig.AwardDict[smallStageInfo.AwardID];

            int exploreNum = 0;
            if (mPlayerInfo.Stages.SmallStageExploreNum.ContainsKey(smallStageID))
            {
                exploreNum = stages.SmallStageExploreNum[smallStageID];
            }

            if (exploreNum >= smallStageInfo.ExploreNum &&
                !stages.RewardGottenList.Contains(smallStageID))
            {
                anyAvailableReward = true;
            }
        }

        animationGOOnRewardBtn.SetActive(anyAvailableReward);
    }

    public void UpdateRewardBtnAnim()
    {
        UpdateRewardBtnAnim(indexCache);
    }

    /// <summary>
    /// Starts the animation that ProgressUpdate advances each frame, and writes the starting label
    /// right away.
    /// </summary>
    void SetStageProgress(int startX, int endX, int smallStageExploreNum)
    {
        smallStageExploreNumCache = smallStageExploreNum;
        mStartX = startX;
        mEndX = endX;
        mMoveEndX = mEndX + 3;
        mCurX = mStartX;
        isProgressUpdate = true;
        SS_Progress.sliderValue = mStartX / 100f;

        SetBarTips(startX);
    }

    void SetStageProgressDirect(int endX, int smallStageExploreNum)
    {
        smallStageExploreNumCache = smallStageExploreNum;
        isProgressUpdate = false;
        SS_Progress.sliderValue = endX / 100f;
    }

    void ProgressUpdate()
    {
        if (isProgressUpdate)
        {
            // Each frame closes deltaTime * 3 of the remaining gap, about 5% at 60 fps, so the
            // motion slows near the end. Aiming three points past mEndX makes mCurX cross mEndX
            // instead of creeping toward it forever.
            mCurX = Mathf.Lerp(mCurX, mMoveEndX, Time.deltaTime * 3f);
            // Snaps to mEndX, stops, and reports completion once. Even an endX of 0 finishes on
            // the first frame, because mCurX moves toward 3.
            if (mCurX > mEndX)
            {
                mCurX = mEndX;
                isProgressUpdate = false;
                ProgressUpdateFinish();
            }
            SS_Progress.sliderValue = mCurX / 100f;

            SetBarTips((int)mCurX);
        }
    }

    void SetBarTips(int curX)
    {
        // Shows the animated value as a whole count, e.g. 62 of 8 explores shows 5.
        List<string> paramList = new List<string>() { Mathf.RoundToInt(curX * smallStageExploreNumCache / 100f).ToString(), smallStageExploreNumCache.ToString() };
        SS_BarTips.text = ScriptConfig.GetText(459, paramList);
    }

    /// <summary>
    /// Maps level slots 0 to 3 to their icons, where the _1 or _2 suffix picks the active or
    /// inactive look; any other index gets an empty name.
    /// </summary>
    string GetLevelIconName(int index, bool isActived)
    {
        switch (index)
        {
            case 0:
                return isActived ? "normal_1" : "normal_2";
            case 1:
                return isActived ? "hard_1" : "hard_2";
            case 2:
                return isActived ? "nightmare_1" : "nightmare_2";
            case 3:
                return isActived ? "hell_1" : "hell_2";
            default:
                return string.Empty;
        }
    }

    void PlayParticle(Transform parent)
    {
        // The particle is parented to the level icon, offset to z -10 and destroyed after 2
        // seconds.
        GameObject go = HelperTools.NewUIParticle("New_thingsunlock");
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(0, 0, -10);
        Destroy(go, 2);
    }

    /// <summary>
    /// Button entry point; a press on an inactive slot is ignored.
    /// </summary>
    public void SelectLineUp(int index)
    {
        LINEUP item = mLineUpList[index];
        if (item.isActived)
        {
            SetSelectLineUp(index);
        }
    }

    public void SelectLevel(int index)
    {
        STAGE_LEVEL item = mLevelList[index];
        if (item.isActived)
        {
            SetStageLevel(index, false);
        }
    }

    /// <summary>
    /// Both indexes come from StageInit, so this needs Init first.
    /// </summary>
    public void StartStage()
    {
        int smallStageID = mLevelList[mSelectLevelIndex].smallStageID;
        int formatID = mLineUpList[mSelectFormationIndex].formationID;

        UIMain.instance.SS_StartStageResponse(smallStageID, formatID);
    }

    /// <summary>
    /// One formation slot: its formation ID (counted from 1), whether it holds cards, and its two
    /// sprites.
    /// </summary>
    class LINEUP
    {
        public int formationID;
        public bool isActived;
        public UISprite lineUp;
        public UISprite lineUpBg;
    }

    /// <summary>
    /// One level slot: its small stage ID (0 when unused), whether it is opened, and its two
    /// sprites.
    /// </summary>
    class STAGE_LEVEL
    {
        public int smallStageID;
        public bool isActived;
        public UISprite level;
        public UISprite levelBg;
    }

    enum SHOW_STATE
    {
        Ready = 0,
        Wait1 = 1,
        Progress = 2,
        Anim = 3,
        End = 4,
    }
}
