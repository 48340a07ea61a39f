/*
 * Drives a two-sided dialogue box for story lines. StartStory loads a list of items, either from
 * GuideConfig.StoryDict or from the caller, records the player's gender and name, and activates
 * the box showing the first item. Each trigger then shows the next item on the left or right panel
 * according to its Pos, clearing the other side's labels. After the last item the box deactivates
 * itself and reports to GuideManager, through FinishGuide for guide stories and FinishStory for
 * stage stories.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIStory : UIBaseBtnScript {
	public GameObject LeftPart;
	public GameObject RightPart;
	
	public GameObject StoryLeft;
	public GameObject StoryRight;
	public UISprite LeftBg;
    public UISprite RightBg;
	public UISprite LeftIcon;
	public UISprite RightIcon;
	public UILabel LeftName;
	public UILabel RightName;
	public UILabel LeftText;
	public UILabel RightText;
	
	/// <summary>
	/// ReadyState does nothing; StartState chains into StoryState, which shows item 0, so one
	/// ChangeShowState(StartState) call both opens the box and shows the first line.
	/// </summary>
	private enum SHOW_STATE
	{
		ReadyState,
		StartState,
		StoryState,
		EndState,				
	};
	private SHOW_STATE mShowState;

	// Use this for initialization
	void Awake () {
		// Pins each speaker part to its screen edge once, before any story starts.
		LeftPart.transform.localPosition = GameSysInfo.ScreenLeftPos;
		RightPart.transform.localPosition = GameSysInfo.ScreenRightPos;
	}

	void Start () {
	}

	/// <summary>
	/// Holds a cast GuideConfig.STORY_TYPE value; EndState uses it to choose which GuideManager
	/// call ends the story.
	/// </summary>
	int mStoryType;
	bool mIsMale;
	string mPlayerName;

	private int mStoryID;
	private List<GuideConfig.STORY_ITEM> mStoryList;
	/// <summary>
	/// Index of the next item to show; ShowStory increments it after every call, including the call
	/// that ends the story.
	/// </summary>
	private int mShowIndex;
	
	// Update is called once per frame
	void Update () {		
	}
	
	/// <summary>
	/// Each press advances one item; the press after the last item ends the story.
	/// </summary>
	protected override void TriggerAction () {
		ShowStory();
	}
	
	//  对话框状态切换
	private void ChangeShowState(SHOW_STATE targetState)
	{		
		mShowState = targetState;
					
		switch (mShowState)
		{
		case SHOW_STATE.ReadyState:			
			break;
			
		case SHOW_STATE.StartState:
			gameObject.SetActive(true);			
			// StartState is never left standing: it switches straight on to StoryState within the
			// same call.
			ChangeShowState(SHOW_STATE.StoryState);
			break;

		case SHOW_STATE.StoryState:
			// Resetting to 0 lets the same object replay a newly loaded list.
			mShowIndex = 0;
			ShowStory();
			break;
				
		case SHOW_STATE.EndState:
			gameObject.SetActive(false);
			// Guide stories finish the current guide step; every other type goes through
			// FinishStory.
			if (mStoryType == (int)GuideConfig.STORY_TYPE.GuideStory) {
				GuideManager.instance.FinishGuide();
			} else {//更新剧情播放状态
				GuideManager.instance.FinishStory();
			}
			break;
		};
	}

	private void ShowStory() {
		// With three items, StartStory shows item 0 and leaves the index at 1, two presses show
		// items 1 and 2, and the third press finds 3 not below 3 and ends; an empty list ends
		// inside StartStory itself.
		if (mShowIndex < mStoryList.Count) {
			ShowStoryItem(mShowIndex);
		} else {
			ChangeShowState(SHOW_STATE.EndState);
		}
		mShowIndex++;
	}

	private void ShowStoryItem(int index) {
		GuideConfig.STORY_ITEM storyItem = mStoryList[index];
		
		string iconName; 
		string charName;
		
		// The Master icon stands for the player: the sprite is chosen by gender and the name comes
		// from PlayerInfo, not from the item.
		if (storyItem.Icon == "Master") {
			iconName = mIsMale ?  "Master_Male" : "Master_Female";
			charName = mPlayerName;
		} else {
			iconName = storyItem.Icon;
			charName = storyItem.Name;
		}
		
		// Any Pos other than LeftActor takes the right-hand branch.
		if (storyItem.Pos == (int)GuideConfig.STORY_POS.LeftActor)
		{
			StoryLeft.SetActive(true);
			StoryRight.SetActive(false);		
			LeftBg.UpdateUVs(true);	
			LeftIcon.spriteName = iconName;
            LeftIcon.MakePixelPerfect();
            LeftName.text = charName;
			LeftText.text = storyItem.Text;
            Vector3 tmpPos = LeftName.transform.localPosition;
            // Left labels sit 23 units beyond the icon's localScale.x as read after
            // MakePixelPerfect, so an icon scaled to 120 puts them at x 143.
            LeftName.transform.localPosition = new Vector3(23+LeftIcon.transform.localScale.x, tmpPos.y, tmpPos.z);
            tmpPos = LeftText.transform.localPosition;
            LeftText.transform.localPosition = new Vector3(23+LeftIcon.transform.localScale.x, tmpPos.y, tmpPos.z);
            // The hidden side's labels are emptied so text from an earlier item is not left there.
            RightName.text = string.Empty;
			RightText.text = string.Empty;
		} else {
			StoryLeft.SetActive(false);
			StoryRight.SetActive(true);
			RightBg.UpdateUVs(true);
			RightIcon.spriteName = iconName;
            RightIcon.MakePixelPerfect();
            RightName.text = charName;
            RightText.text = storyItem.Text;
            Vector3 tmpPos = RightName.transform.localPosition;
            // Right-side labels get a left pivot and a fixed x of -926, whatever the icon size.
            RightName.pivot = UIWidget.Pivot.Left;
            RightName.transform.localPosition = new Vector3(-926, tmpPos.y, tmpPos.z);
            tmpPos = RightText.transform.localPosition;
            RightText.transform.localPosition = new Vector3(-926, tmpPos.y, tmpPos.z);
  			LeftName.text = string.Empty;
            LeftText.text = string.Empty;
		}		
	}

	/// <summary>
	/// Guide entry: the list comes from GuideConfig.StoryDict by id and completion goes through
	/// FinishGuide.
	/// </summary>
	public void StartStory(int storyID) {		
		mStoryID = storyID;
		mStoryType = (int)GuideConfig.STORY_TYPE.GuideStory;
		mStoryList = GuideConfig.StoryDict[storyID];
		// Gender and name are read once here, so they stay fixed for the whole story.
		mIsMale = GameData.instance.PlayerInfo.IsMale;
		mPlayerName = GameData.instance.PlayerInfo.Name;
		ChangeShowState(SHOW_STATE.StartState);
	}

	/// <summary>
	/// Stage entry: uses the caller's list as given and ends with FinishStory; mStoryID keeps
	/// whatever value it held before.
	/// </summary>
	public void StartStory(List<GuideConfig.STORY_ITEM> storyItemList) {
		mStoryType = (int)GuideConfig.STORY_TYPE.StageStory;
		mStoryList = storyItemList;
		mIsMale = GameData.instance.PlayerInfo.IsMale;
		mPlayerName = GameData.instance.PlayerInfo.Name;
		ChangeShowState(SHOW_STATE.StartState);
	}
}
