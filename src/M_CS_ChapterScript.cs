/*
 * Shows one chapter's big stages on the stage map. Init marks which stages are open from the
 * player's stage data: open stages get lit stars, connecting lines and a claim marker, and the
 * first locked stage gets an unlock hint. ShowInit starts a timed unlock show that Update drives.
 * The show plays the shared left and right animations and lights the line into the newly opened
 * stage one segment at a time. It then restyles that stage, runs guide checks and calls Init
 * again. OpenBigStage forwards taps only up to mMaxOpenBigStageIndex, and a horizontal drag of 30
 * pixels or more on this object calls UIMain's previous or next handler.
 */
using System.Collections.Generic;
using UnityEngine;

public class M_CS_ChapterScript : MonoBehaviour
{
    /// <summary>
    /// Inspector-set widgets for one big stage; BigStageItemList is indexed like the chapter's
    /// BigStages list.
    /// </summary>
    [System.Serializable]
    public class BIG_STAGE_ITEM
    {
        public UILabel Name;
        public UILabel unlockInfoLabel;
        public string unlockInfoString;
        public GameObject haveSthToClaimGO;
        public UISprite NameBg;
        public UISprite StageIcon;
        /// <summary>
        /// One star per small stage, in SmallStageList order.
        /// </summary>
        public List<UISprite> StarList;
    }

    /// <summary>
    /// LineList[k] holds the segments leading into big stage k+1, because the first stage has no
    /// incoming line.
    /// </summary>
    [System.Serializable]
    public class LINE
    {
        public List<UISprite> Line;
    }

    /// <summary>
    /// Wait1 lasts 0.5 s and Anim 2 s; Move lights one segment every 0.2 s; End lasts a single
    /// frame and returns to Ready.
    /// </summary>
    private enum SHOW_STATE : int
    {
        Ready = 0,
        Wait1 = 1,
        Anim = 2,
        Move = 3,
        End = 4,
    }

    public List<BIG_STAGE_ITEM> BigStageItemList;
    public List<LINE> LineList;

    /// <summary>
    /// Shared objects taken from UIMain in ShowInit; they stay null until then.
    /// </summary>
    private GameObject CS_StageNewTips;
    private Animation CS_Left;
    private Animation CS_Right;

    private GameObject unlockInfoLabelAnimGO;

    private SHOW_STATE mShowState = SHOW_STATE.Ready;

    private int mChapterID;
    private StageConfig.CHAPTER_INFO mChapterInfo;
    /// <summary>
    /// Highest big-stage index the player may open; it is -1 when the first stage is locked.
    /// </summary>
    private int mMaxOpenBigStageIndex;
    private int mNewOpenBigStageID;
    private int mNewOpenBigStageIndex;
    private float mShowTime = 0f;

    private List<UISprite> mCurLine;
    /// <summary>
    /// Next segment of mCurLine to light during Move.
    /// </summary>
    private int mCurMoveIndex;

    /// <summary>
    /// Drag tracking: x at press time in startPositionX, latest x while held in mousePositionX.
    /// </summary>
    private bool mouseIsDown = false;
    private float mousePositionX = 0f;
	private float startPositionX = 0f;

    void Start()
    {

    }

    /// <summary>
    /// Can be called repeatedly (Refresh and the End state) to redraw, and needs a BigStageItemList
    /// entry for every big stage in the chapter.
    /// </summary>
    public void Init(int chapterID)
    {
        mChapterID = chapterID;
        C_Stages mData = GameData.instance.PlayerInfo.Stages;
        mChapterInfo = StageConfig.ChapterDict[chapterID];

        // Stays true until the first locked stage; every stage after that one is drawn as hidden
        // whatever its own data.
        bool lastBigStageIsOpened = true;
        string currentBigStageName = string.Empty;
        string lastBigStageName = string.Empty; ;
        for (int i = 0; i < mChapterInfo.BigStages.Count; i++)
        {
            int bigStageID = mChapterInfo.BigStages[i];
            BIG_STAGE_ITEM item = BigStageItemList[i];
            StageConfig.BIGSTAGE_INFO bigStageInfo = StageConfig.BigStageDict[bigStageID];

            item.Name.text = bigStageInfo.Name;

            // Previous stage's name, empty for the first stage, used for the unlock text.
            lastBigStageName = currentBigStageName;
            currentBigStageName = bigStageInfo.Name;

            if (lastBigStageIsOpened == true)
            {
                //判断第一个小关卡是否解锁，来判断大关卡是否解锁
                int firstSmallStageID = bigStageInfo.SmallStageList[0];
                if (mData.OpenedStageList.Contains(firstSmallStageID))
                {
                    bool haveSthToClaim = false;

                    item.NameBg.spriteName = "bigStageNameBg_1";
                    item.StageIcon.spriteName = (i + 1).ToString() + "_1";
                    for (int i1 = 0; i1 < bigStageInfo.SmallStageList.Count; i1++)
                    {
                        int SmallStageID = bigStageInfo.SmallStageList[i1];
                        StageConfig.SMALLSTAGE_INFO SmallStageInfo = StageConfig.SmallStageDict[SmallStageID];
                        int exploreNum = 0;
                        if (mData.SmallStageExploreNum.ContainsKey(SmallStageID))
                        {
                            exploreNum = mData.SmallStageExploreNum[SmallStageID];
                        }
                        // A star lights once the explore count reaches the small stage's
                        // requirement, with 0 used when none is recorded; such a stage whose
                        // reward is missing from RewardGottenList turns on the claim marker.
                        if (exploreNum >= SmallStageInfo.ExploreNum)
                        {
                            item.StarList[i1].spriteName = "star_1";
                            if (mData.RewardGottenList.Contains(SmallStageID) == false)
                            {
                                haveSthToClaim = true;
                            }
                        }
                    }

                    // Example: stage index 3 lights LineList[2], and index 0 gets an empty list.
                    List<UISprite> lineList = GetLineByIndex(i);
                    for (int i1 = 0; i1 < lineList.Count; i1++)
                    {
                        lineList[i1].spriteName = "line_1";
                    }

                    item.unlockInfoLabel.transform.parent.gameObject.SetActive(false);
                    // The hint text is stored for every stage, but only the first locked stage
                    // shows its label.
                    item.unlockInfoString = AssembleUnlockInfo(lastBigStageName);

                    if (item.haveSthToClaimGO != null)
                    {
                        item.haveSthToClaimGO.SetActive(haveSthToClaim);
                    }
                }
                else //停在这个大关卡
                {
                    // Example: if index 2 is the first locked stage, the highest open index
                    // becomes 1.
                    mMaxOpenBigStageIndex = i - 1;
                    lastBigStageIsOpened = false;

                    if (item.unlockInfoLabel != null)
                    {
                        item.unlockInfoLabel.transform.parent.gameObject.SetActive(true);
                        item.unlockInfoLabel.text = AssembleUnlockInfo(lastBigStageName);
                    }

                    item.unlockInfoString = AssembleUnlockInfo(lastBigStageName);

                    if (item.haveSthToClaimGO != null)
                    {
                        item.haveSthToClaimGO.SetActive(false);
                    }
                }
            }
            else //隐藏这个大关卡解锁信息
            {
                if (item.unlockInfoLabel != null)
                {
                    item.unlockInfoLabel.transform.parent.gameObject.SetActive(false);
                }

                item.unlockInfoString = AssembleUnlockInfo(lastBigStageName);

                if (item.haveSthToClaimGO != null)
                {
                    item.haveSthToClaimGO.SetActive(false);
                }
            }
        }

        // No locked stage was found, so every stage counts as open.
        if (lastBigStageIsOpened)
        {
            mMaxOpenBigStageIndex = mChapterInfo.BigStages.Count - 1;
        }
    }

    public void Refresh()
    {
        Init(mChapterID);
    }

    /// <summary>
    /// The first stage (no previous name) gets text 429 inside template 428. Later stages get a
    /// chapter-specific text from 430 to 433 filled with the previous stage's name, and chapters
    /// past 3 share 433.
    /// </summary>
    private string AssembleUnlockInfo(string lastBigStageName)
    {
        if (lastBigStageName == string.Empty)
        {
            return ScriptConfig.GetText(428, ScriptConfig.GetText(429));
        }
        else 
        {
            switch (mChapterID)
            {
                case 1:
                    return ScriptConfig.GetText(428, ScriptConfig.GetText(430, lastBigStageName));
                case 2:
                    return ScriptConfig.GetText(428, ScriptConfig.GetText(431, lastBigStageName));
                case 3:
                    return ScriptConfig.GetText(428, ScriptConfig.GetText(432, lastBigStageName));
                default:
                    return ScriptConfig.GetText(428, ScriptConfig.GetText(433, lastBigStageName));
            }
        }
    }

    /// <summary>
    /// Reads mChapterInfo, so Init must have run first.
    /// </summary>
    public void ShowInit(int newOpenBigStageID)
    {
        CS_StageNewTips = UIMain.instance.CS_StageNewTips;
        CS_Left = UIMain.instance.CS_Left;
        CS_Right = UIMain.instance.CS_Right;

        mNewOpenBigStageID = newOpenBigStageID;
        // IndexOf gives -1 if the ID is not in this chapter; the new stage becomes openable at
        // once, before the show ends.
        mNewOpenBigStageIndex = System.Array.IndexOf(mChapterInfo.BigStages.ToArray(), mNewOpenBigStageID);
        mMaxOpenBigStageIndex = mNewOpenBigStageIndex;

        ChangeShowState(SHOW_STATE.Wait1);
    }

    void Update()
    {
        ShowStateUpdate();
        UpdateSlideGesture();
    }

    private void ChangeShowState(SHOW_STATE targetState)
    {
        // Entry actions run before mShowState is assigned.
        switch (targetState)
        {
            case SHOW_STATE.Ready:
                break;
            case SHOW_STATE.Wait1:
                mShowTime = 0f;
                break;
            case SHOW_STATE.Anim:
                CS_StageNewTips.SetActive(true);
                CS_Left.Play();
                CS_Right.Play();
                mShowTime = 0f;
                break;
            case SHOW_STATE.Move:
                CS_StageNewTips.SetActive(false);
                // Line into the new stage; the empty list returned for index 0 makes Move end on
                // its first tick.
                mCurLine = GetLineByIndex(mNewOpenBigStageIndex);
                mCurMoveIndex = 0;
                mShowTime = 0f;
                break;
            case SHOW_STATE.End:
                // Restyles the new stage as open and plays the unlock particle on its parent.
                BIG_STAGE_ITEM item = BigStageItemList[mNewOpenBigStageIndex];
                item.NameBg.spriteName = "bigStageNameBg_1";
                item.StageIcon.spriteName = (mNewOpenBigStageIndex + 1).ToString() + "_1";

                //播放粒子
                PlayParticle(item.NameBg.transform.parent);

                break;
        }
        mShowState = targetState;
    }

    private void ShowStateUpdate()
    {
        switch (mShowState)
        {
            case SHOW_STATE.Ready:
                break;
            case SHOW_STATE.Wait1:
                mShowTime += Time.deltaTime;
                if (mShowTime > 0.5f)
                {
                    ChangeShowState(SHOW_STATE.Anim);
                }
                break;
            case SHOW_STATE.Anim:
                mShowTime += Time.deltaTime;
                if (mShowTime > 2f)
                {
                    ChangeShowState(SHOW_STATE.Move);
                }
                break;
            case SHOW_STATE.Move:
                mShowTime += Time.deltaTime;
                // Example: with three segments, they light at about 0.2, 0.4 and 0.6 s, and End
                // follows on the fourth tick near 0.8 s.
                if (mShowTime > 0.2f)
                {
                    mShowTime = 0f;
                    if (mCurMoveIndex < mCurLine.Count)
                    {
                        mCurLine[mCurMoveIndex].spriteName = "line_1";
                    }
                    else
                    {
                        ChangeShowState(SHOW_STATE.End);
                    }
                    mCurMoveIndex++;
                }
                break;
            case SHOW_STATE.End:
                // In a single frame, closes the stage collider, returns to Ready, runs guide
                // checks keyed by the new stage ID, then redraws everything through Init.
                UIMain.instance.SP_CloseStageCollider();
                ChangeShowState(SHOW_STATE.Ready);

                GuideManager.instance.CheckGuide(4, false);

                Debug.LogWarning("mNewOpenBigStageID = " + mNewOpenBigStageID);

                if (mNewOpenBigStageID == 6)
                {
                    GuideManager.instance.CheckGuide(22, false);
                }
                else if (mNewOpenBigStageID == 7)
                {
                    GuideManager.instance.CheckGuide(23, false);
                }
                else if (mNewOpenBigStageID == 9)
                {
                    GuideManager.instance.CheckGuide(24, false);
                }
                else if (mNewOpenBigStageID == 14)
                {
                    GuideManager.instance.CheckGuide(25, false);
                }
                else if (mNewOpenBigStageID == 8)
                {
                    GuideManager.instance.CheckGuide(26, false);
                }

                Init(mChapterID);
                break;
        }
    }

    private List<UISprite> GetLineByIndex(int targetIndex)
    {
        // Stage index k maps to LineList[k-1]; index 0, a negative index or one past the list
        // yields an empty list, so callers loop without checks.
        if (targetIndex > 0 && targetIndex <= LineList.Count)
        {
            return LineList[targetIndex - 1].Line;
        }
        return new List<UISprite>();
    }

    /// <summary>
    /// The particle sits at the parent's origin, offset -10 in z, and is destroyed after 2 s.
    /// </summary>
    private void PlayParticle(Transform parent)
    {
        GameObject particle = HelperTools.NewUIParticle("New_thingsunlock");
        particle.transform.parent = parent;
        particle.transform.localPosition = new Vector3(0f, 0f, -10f);
        Destroy(particle, 2f);
    }

    public void OpenBigStage(int index)
    {
        // Indexes beyond the highest open stage are ignored.
        if (index <= mMaxOpenBigStageIndex)
        {
            UIMain.instance.CS_OpenBigStageResponse(index);
        }
    }

    public void BigStageReflash(int reflashSmallStageID)
    {
        // IDs of 0 or less are ignored; only stars are updated, and the claim marker and lines
        // wait for the next Init.
        if (reflashSmallStageID > 0)
        {
            int exploreNum = 0;

            C_Stages mData = GameData.instance.PlayerInfo.Stages;
            StageConfig.SMALLSTAGE_INFO SmallStageInfo = StageConfig.SmallStageDict[reflashSmallStageID];
            if (mData.SmallStageExploreNum.ContainsKey(reflashSmallStageID))
            {
                exploreNum = mData.SmallStageExploreNum[reflashSmallStageID];
            }

            if (exploreNum >= SmallStageInfo.ExploreNum)
            {
                // Every big stage in the chapter that contains the small stage gets that star lit.
                for (int i = 0; i < mChapterInfo.BigStages.Count; i++)
                {
                    int bigStageID = mChapterInfo.BigStages[i];
                    StageConfig.BIGSTAGE_INFO bigStageInfo = StageConfig.BigStageDict[bigStageID];
                    if (bigStageInfo.SmallStageList.Contains(reflashSmallStageID))
                    {
                        int sIndex = bigStageInfo.SmallStageList.IndexOf(reflashSmallStageID);
                        BigStageItemList[i].StarList[sIndex].spriteName = "star_1";
                    }
                }
            }
        }
    }

    private void UpdateSlideGesture()
    {
        // Samples pointer x every frame while pressed, so release compares against the last
        // sampled position.
        if (mouseIsDown)
        {
            mousePositionX = GameInput.mousePosition.x;
        }
    }

    private void OnPress(bool isDown)
    {
		if (isDown)
        {
			mousePositionX = GameInput.mousePosition.x;
            startPositionX = GameInput.mousePosition.x;
            mouseIsDown = true;
        }
        else 
        {
            // Example: press at x 500 and last sample at 460 gives 40, which is at least 30, so
            // the previous handler runs; a 20-pixel move only logs.
            int thresholdValue = 30;

			mouseIsDown = false;
            if (startPositionX - mousePositionX >= thresholdValue)
            {
                Debug.Log("SlideToLeft delta = " + (startPositionX - mousePositionX));
                UIMain.instance.CS_PrevBtnResponse();
            }
			else if (mousePositionX - startPositionX >= thresholdValue)
            {
                Debug.Log("SlideToRight delta = " + (startPositionX - mousePositionX));
                UIMain.instance.CS_NextBtnResponse();
            }
			else 
            {
                Debug.Log("sliderGesture delta < thresholdValue delta = " + Mathf.Abs(startPositionX - mousePositionX));

			}
        }
    }
}
