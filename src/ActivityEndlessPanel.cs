/*
 * Drives the endless mode panel: the current difficulty and level, three stage options and three
 * formation lineup slots. SetInit stores the option data and calls Init. Init fills the options,
 * marks which formations have cards and picks a lineup to select. SetStatusInfo compares the new
 * difficulty and level with those last recorded in GameData, where -1 and -1 mean nothing was
 * shown yet. When it can, it animates the change through coroutines. Clicks either send a stage
 * enter request with the selected formation or ask to step the difficulty back. ReceiveLevelDown
 * then redraws the panel from GameData.instance.C_EndlessOption.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActivityEndlessPanel : MonoBehaviour
{
    #region UI对象
    public UISprite EndlessIcon;
    public UILabel EndlessName;
    public UILabel EndlessLevel;
    /// <summary>
    /// Second level label used only for the rolling animation. It carries the new level while
    /// EndlessLevel slides away.
    /// </summary>
    public UILabel endlessLevel_ForAnimation;
    [Serializable]
    public class OPTION_ITEM
    {
        public UISprite Icon;
        public UILabel Name;
        public UILabel Score;
        public UILabel Tips;
    }
    public List<OPTION_ITEM> OptionItemList;
    [Serializable]
    public class LINEUP_ITEM
    {
        /// <summary>
        /// Set by Init from whether the matching formation has slot cards. SetSelectedLineup and
        /// OptionItemClick read it.
        /// </summary>
        [HideInInspector]
        public bool isEffective;
        public Collider Collider;
        public UISprite Lineup;
        public UISprite LineupBg;
    }
    public List<LINEUP_ITEM> LineupItemList;
    public List<UIAtlas> ChapterAtlasList;
    #endregion

    #region 一般对象
    private C_EndlessStageOption mEndlessOption;
    
    /// <summary>
    /// Formation ID, 1 to 3, of the highlighted lineup. A value of 0 means none, and Init sets it
    /// so that the first SetSelectedLineup call is never skipped.
    /// </summary>
    private int mSelectedFormationID;
    /// <summary>
    /// Target difficulty and level kept for DelayedChangeDifficultyAndLevel, which shows them after
    /// its delay.
    /// </summary>
    private int newDifficultyIDCache;
    private int newLevelCache;
    #endregion

    void Start()
    {

    }
    #region 初始化
    /// <summary>
    /// Needs mEndlessOption set through SetInit, plus at least three entries in both StageList and
    /// OptionItemList.
    /// </summary>
    private void Init()
    {
        C_PlayerInfo playerInfo = GameData.instance.PlayerInfo;
        SetStatusInfo(mEndlessOption.NewDiff, mEndlessOption.NewLevel);
        for (int i = 0; i < 3; i++)
        {
            C_EndlessStageBriefInfo stageInfo = mEndlessOption.StageList[i];
            OPTION_ITEM optionItem = OptionItemList[i];
            SetStageSprite(optionItem.Icon, stageInfo.StageID);
            optionItem.Name.text = StageConfig.SmallStageDict[stageInfo.StageID].Name;
            optionItem.Tips.text = GetOptionTips(stageInfo.SpecialEvent);
            optionItem.Score.text = ScriptConfig.GetText(84) + stageInfo.ScoreRate.ToString("F2");
        }
        mSelectedFormationID = 0;
        C_Formations formations = playerInfo.Formations;
        int lastFormationID = formations.LastUsedFormationId;
        // Goes through formation IDs 1 to 3 and matches each one to the player's formations by
        // FormationID. An ID with no matching formation leaves its lineup item untouched.
        for (int i = 1; i <= 3; i++)
        {
            for (int j = 0; j < formations.Formations.Count; j++)
            {
                C_Formation formation = formations.Formations[j];
                if (formation.FormationID != i)
                {
                    continue;
                }
                LINEUP_ITEM lineupItem = LineupItemList[i - 1];
                lineupItem.isEffective = formation.SlotCards.Count > 0;
                if (lineupItem.isEffective)
                {
                    lineupItem.Collider.enabled = true;
                    lineupItem.Lineup.spriteName = "lineup_1";
                    lineupItem.LineupBg.spriteName = "select_1";
                }
                else
                {
                    lineupItem.Collider.enabled = false;
                    lineupItem.Lineup.spriteName = "lineup_2";
                    lineupItem.LineupBg.spriteName = "select_3";
                }
                // A last-used formation with no cards cannot be preselected, so it is cleared here
                // and replaced below.
                if (lineupItem.isEffective == false && lastFormationID == i)
                {
                    lastFormationID = 0;
                }
            }
        }
        // Falls back to the first lineup with cards, or to formation 1 if none has cards. For
        // example, if last used is 2 and formations 1 and 2 are empty but 3 has cards,
        // lastFormationID goes 2 to 0 to 3.
        if (lastFormationID == 0)
        {
            for (int i = 0; i < LineupItemList.Count; i++)
            {
                if (LineupItemList[i].isEffective)
                {
                    lastFormationID = i + 1;
                    break;
                }
            }
            if (lastFormationID == 0)
            {
                lastFormationID = 1;
            }
        }
        SetSelectedLineup(lastFormationID);
    }
    /// <summary>
    /// Records the values in GameData in both branches, so the next call compares against what is
    /// shown now. When no animation runs, the icon, name and level are set directly.
    /// </summary>
    private void SetStatusInfo(int difficultyID, int level)
    {
        if (ProcessDifficultyAndLevelChange(GameData.instance.lastEndlessOptionNewDifficulty,
                                            GameData.instance.lastEndlessOptionNewLevel,
                                            difficultyID, level))
        {
            GameData.instance.lastEndlessOptionNewDifficulty = difficultyID;
            GameData.instance.lastEndlessOptionNewLevel = level;
        }
        else
        {
            GameData.instance.lastEndlessOptionNewDifficulty = difficultyID;
            GameData.instance.lastEndlessOptionNewLevel = level;
            EndlessIcon.spriteName = "difficulty" + difficultyID;
            EndlessIcon.MakePixelPerfect();
            EndlessName.text = GetDifficultName(difficultyID);
            EndlessLevel.text = level.ToString();
        }
    }
    /// <summary>
    /// Returns true when it has started an animation that will show the new values itself. Returns
    /// false when the caller should set them directly, which covers the first display, a lower
    /// difficulty and unchanged values.
    /// </summary>
    private bool ProcessDifficultyAndLevelChange(int formerDifficulty, int formerLevel,
                                                 int recentDifficulty, int recentLevel)
    {
        // Puts the level label back at rest and hides the animation label before any branch runs,
        // undoing the end state of an earlier roll.
        EndlessLevel.transform.localPosition = new Vector3(0, 0, 0);
        endlessLevel_ForAnimation.gameObject.SetActive(false);
        if (formerDifficulty == -1 && formerLevel == -1)
        {
            return false;
        }
        if (formerDifficulty != recentDifficulty)
        {
            // A higher difficulty first shows the old difficulty and level, and the coroutine
            // swaps in the new ones one second later.
            if (recentDifficulty > formerDifficulty) {
                EndlessIcon.spriteName = "difficulty" + formerDifficulty;
                EndlessIcon.MakePixelPerfect();
                EndlessName.text = GetDifficultName(formerDifficulty);
                EndlessLevel.text = formerLevel.ToString();
                this.newDifficultyIDCache = recentDifficulty;
                this.newLevelCache = recentLevel;
                StartCoroutine(DelayedChangeDifficultyAndLevel());
                return true;
            } 
            else 
            {
                return false;
            }
        }
        else if (formerLevel != recentLevel)
        {
            // Same difficulty, different level: the new level starts 40 above when the level
            // dropped, or 40 below when it rose. Both labels then tween by 40 over one second. For
            // example, from 5 to 4, the 4 starts at y=40 and the 5 moves to y=-40.
            if (formerLevel > recentLevel) {
                EndlessLevel.text = formerLevel.ToString();
                endlessLevel_ForAnimation.text = recentLevel.ToString();
                EndlessLevel.transform.localPosition = new Vector3(0, 0, 0);
                endlessLevel_ForAnimation.gameObject.SetActive(true);
                endlessLevel_ForAnimation.transform.localPosition = new Vector3(0, 40, 0);
                StartCoroutine(DelayedTurnDown());
            }
            else 
            {
                EndlessLevel.text = formerLevel.ToString();
                endlessLevel_ForAnimation.text = recentLevel.ToString();
                EndlessLevel.transform.localPosition = new Vector3(0, 0, 0);
                endlessLevel_ForAnimation.gameObject.SetActive(true);
                endlessLevel_ForAnimation.transform.localPosition = new Vector3(0, -40, 0);
                StartCoroutine(DelayedTurnUp());
            }
            // Icon and name change at once here, since only the level is animated.
            EndlessIcon.spriteName = "difficulty" + recentDifficulty;
            EndlessIcon.MakePixelPerfect();
            EndlessName.text = GetDifficultName(recentDifficulty);
            return true;
        } 
        else 
        {
            return false;
        }
    }
    private IEnumerator DelayedChangeDifficultyAndLevel() 
    {
        yield return new WaitForSeconds(0.5f);
        // The particle appears after half a second, and the new difficulty and level replace the
        // old ones after another half second.
        GameObject particleTemp = HelperTools.NewUIParticle("Class_rise");
        particleTemp.transform.parent = EndlessIcon.transform;
        particleTemp.transform.localPosition = new Vector3(0, -0.2f, -10);
        Destroy(particleTemp, 2.0f);
        yield return new WaitForSeconds(0.5f);
        EndlessIcon.spriteName = "difficulty" + newDifficultyIDCache;
        EndlessIcon.MakePixelPerfect();
        EndlessName.text = GetDifficultName(newDifficultyIDCache);
        EndlessLevel.text = newLevelCache.ToString();
    }
    private IEnumerator DelayedTurnDown() 
    {
        yield return new WaitForSeconds(0.5f);
        TweenPosition.Begin(EndlessLevel.gameObject, 1f, new Vector3(0, -40, 0));
        TweenPosition.Begin(endlessLevel_ForAnimation.gameObject, 1f, new Vector3(0, 0, 0));
    }
    private IEnumerator DelayedTurnUp() 
    {
        yield return new WaitForSeconds(0.5f);
        GameObject particleTemp = HelperTools.NewUIParticle("Digital_Ascending");
        particleTemp.transform.parent = EndlessLevel.transform;
        particleTemp.transform.localPosition = new Vector3(0, 0, -10);
        // The particle is parented to the level label only to take its position, then moved to the
        // label's parent. Unity keeps the world position when reparenting, so the effect stays in
        // place while the label tweens away.
        particleTemp.transform.parent = EndlessLevel.transform.parent;
        Destroy(particleTemp, 1.0f);
        yield return new WaitForSeconds(0.1f);
        TweenPosition.Begin(EndlessLevel.gameObject, 1f, new Vector3(0, 40, 0));
        TweenPosition.Begin(endlessLevel_ForAnimation.gameObject, 1f, new Vector3(0, 0, 0));
    }
    #endregion

    void Update()
    {

    }
    /// <summary>
    /// Does nothing if the ID is already selected. Lineups without cards are skipped, so they keep
    /// their select_3 background.
    /// </summary>
    private void SetSelectedLineup(int formationID)
    {
        if (mSelectedFormationID == formationID)
        {
            return;
        }
        mSelectedFormationID = formationID;
        int selectedIndex = formationID - 1;
        for (int i = 0; i < LineupItemList.Count; i++)
        {
            LINEUP_ITEM lineupItem = LineupItemList[i];
            if (lineupItem.isEffective == false)
            {
                continue;
            }
            if (i == selectedIndex)
            {
                lineupItem.LineupBg.spriteName = "select_2";
            }
            else
            {
                lineupItem.LineupBg.spriteName = "select_1";
            }
        }
    }
    private void SetDifficultyBack()
    {
        // Only possible above difficulty 1, level 1. One step lowers the level if it is above 1,
        // or else lowers the difficulty and keeps level 1. So 3/4 gives 3/3 and 3/1 gives 2/1. The
        // confirm text shows this target, but the request itself carries no values.
        if (mEndlessOption.NewDiff > 1 || mEndlessOption.NewLevel > 1)
        {
            int diff = mEndlessOption.NewDiff;
            int level = mEndlessOption.NewLevel;
            if (level > 1)
            {
                level--;
            }
            else
            {
                diff--;
            }
            List<string> param = new List<string>()
            {
                GetDifficultName(diff),
                level.ToString()
            };
            UIMain.instance.EnterGameConfirm(ScriptConfig.GetText(390, param), ConfirmSetDifficultyBack, null);
        }
        else
        {
            // At difficulty 1, level 1 only an alert is shown and nothing is sent.
            UIMain.instance.EnterGameAlert(ScriptConfig.GetText(391));
        }
    }
    public void ConfirmSetDifficultyBack()
    {
        // Shows the wait panel before sending the level down request.
        UIMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_EVENT_ENDLESS_LEVEL_DOWN();
    }
    private string GetOptionTips(int eventID)
    {
        // Events 1 to 7 give text 85 to 91 and event 8 gives 201. Any other event gives an empty
        // tip.
        switch (eventID)
        {
            case 1:
                return ScriptConfig.GetText(85);
            case 2:
                return ScriptConfig.GetText(86);
            case 3:
                return ScriptConfig.GetText(87);
            case 4:
                return ScriptConfig.GetText(88);
            case 5:
                return ScriptConfig.GetText(89);
            case 6:
                return ScriptConfig.GetText(90);
            case 7:
                return ScriptConfig.GetText(91);
            case 8:
                return ScriptConfig.GetText(201);
            default:
                return string.Empty;
        }
    }
    private string GetDifficultName(int difficultyID)
    {
        string difficultyName = string.Empty;
        // IDs 1 to 7 give text 392 to 398. Any other ID leaves the name empty.
        switch (difficultyID)
        {
            case 1:
                difficultyName = ScriptConfig.GetText(392);
                break;
            case 2:
                difficultyName = ScriptConfig.GetText(393);
                break;
            case 3:
                difficultyName = ScriptConfig.GetText(394);
                break;
            case 4:
                difficultyName = ScriptConfig.GetText(395);
                break;
            case 5:
                difficultyName = ScriptConfig.GetText(396);
                break;
            case 6:
                difficultyName = ScriptConfig.GetText(397);
                break;
            case 7:
                difficultyName = ScriptConfig.GetText(398);
                break;
        }
        return difficultyName;
    }
    private void SetStageSprite(UISprite sprite, int stageID)
    {
        StageConfig.SMALLSTAGE_INFO smallStage = StageConfig.SmallStageDict[stageID];
        StageConfig.BIGSTAGE_INFO bigStage = StageConfig.BigStageDict[smallStage.BigStage];
        // Chapter numbers start at 1, so chapter 1 uses ChapterAtlasList[0]. Both dictionary
        // lookups need their IDs to be present.
        sprite.atlas = ChapterAtlasList[bigStage.Chapter - 1];
        sprite.spriteName = smallStage.Icon;
        sprite.MakePixelPerfect();
    }
    public void SetInit(C_EndlessStageOption option)
    {
        mEndlessOption = option;
        Init();
    }
    public void DifficultyBack()
    {
        SetDifficultyBack();
    }
    public void OptionItemClick(int index)
    {
        // After Init, mSelectedFormationID is at least 1, so the index is 0 to 2. Entering a stage
        // needs a lineup with cards; otherwise text 399 is shown and nothing is sent.
        if (LineupItemList[mSelectedFormationID - 1].isEffective)
        {
            NetSender.instance.SEND_EVENT_STAGE_ENTER(index, mSelectedFormationID);
            UIMain.instance.EnterWaitServerPanel();
        }
        else
        {
            UIMain.instance.EnterGameAlert(ScriptConfig.GetText(399));
        }
    }
    public void LineupItemClick(int index)
    {
        SetSelectedLineup(index + 1);
    }
    public void ReceiveLevelDown(C_EndlessDifficultyLevelChange change)
    {
        // Animates from the values last recorded in GameData to the new ones, then reloads the
        // options from GameData.instance.C_EndlessOption. Lineups and the selection are left as
        // they are.
        SetStatusInfo(change.Difficulty, change.Level);
        mEndlessOption = GameData.instance.C_EndlessOption;
        for (int i = 0; i < 3; i++)
        {
            C_EndlessStageBriefInfo stageInfo = mEndlessOption.StageList[i];
            OPTION_ITEM optionItem = OptionItemList[i];
            SetStageSprite(optionItem.Icon, stageInfo.StageID);
            optionItem.Name.text = StageConfig.SmallStageDict[stageInfo.StageID].Name;
            optionItem.Tips.text = GetOptionTips(stageInfo.SpecialEvent);
            optionItem.Score.text = ScriptConfig.GetText(84) + stageInfo.ScoreRate.ToString("F2");
        }
    }
}
