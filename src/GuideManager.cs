/*
 * Runs scripted tutorial guides made of configured items, each shown after a delay as either a
 * story dialog or a guide prefab. CheckGuide starts a guide the player has not seen, records it as
 * done at once, and moves the state machine from Start into Guide. Update then steps through the
 * items, and each item stays in the Guide step until FinishGuide tears its UI down and advances.
 * After the last item the End state fires the caller's callback and disables the component, so
 * Update runs only while a guide is active.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GuideManager : MonoBehaviour {

	protected static GuideManager sInstance;

	public static GuideManager instance {
		get{ return sInstance;}
	}

	private enum GUIDE_STATE{
		Ready = 0,
		Start,
		Guide,
		End,
	}
	private GUIDE_STATE mGuideState = GUIDE_STATE.Ready;

	private enum GUIDE_STEP{
		Start = 0,
		Wait,
		Guide,
		End,
	}
	private GUIDE_STEP mGuideStep = GUIDE_STEP.Start;

	// 指引ID
	private int mGuideID;
	// 指引列表
	private List<GuideConfig.GUIDE_ITEM> mGuideList;
	// 指引索引
	private int mGuideIndex;
	// 剧情延时
	private float mDelayTime;
	// 指引配置数据
	private GuideConfig.GUIDE_ITEM mCurGuide;
	// 剧情
	private UIStory mUIStory;
	// 引导
	private GameObject mUIGuide;

	// Parent object.
	private GameObject mGameGuide;
	// Click all dialog to finish story.
	private GameObject mGuideCollider;

	// 回调
	private Action mDelegateAction;

	// Awake is called when the script instance is being loaded.
	void Awake()
	{
		sInstance = this;
		
		//关掉
		enabled = false;
	}

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		switch (mGuideState)
		{
		case GUIDE_STATE.Ready:
			break;
		case GUIDE_STATE.Start:
			break;
		case GUIDE_STATE.Guide:
			GuideStepUpdate();
			break;
		case GUIDE_STATE.End:
			break;
		}
	}

	private void GuideStepUpdate()
	{
		switch (mGuideStep)
		{
		case GUIDE_STEP.Start:
			ChangeGuideStep(GUIDE_STEP.Wait);
			break;
		case GUIDE_STEP.Wait:
			mDelayTime += Time.deltaTime;
			// Delay is in seconds because deltaTime accumulates here. A Delay of 1.5 shows the
			// item about 1.5 s after the Wait step began, which is one frame after the item was
			// loaded.
			if (mDelayTime >= mCurGuide.Delay)
			{
				ChangeGuideStep(GUIDE_STEP.Guide);
			}
			break;
		case GUIDE_STEP.Guide:
			break;
		case GUIDE_STEP.End:
			break;
		}
	}

	private void ChangeGuideState(GUIDE_STATE targetState)
	{
		mGuideState = targetState;

		switch (targetState)
		{
		case GUIDE_STATE.Ready:
			break;
		case GUIDE_STATE.Start:
			// Enabling lets Update drive the steps. GetGuidePart has to run before the collider is
			// used, because it picks the collider belonging to the current scene.
			enabled = true;
			
			GetGuidePart();
			mGuideCollider.SetActive(true);
			
			ChangeGuideState(GUIDE_STATE.Guide);
			break;
		case GUIDE_STATE.Guide:
			mGuideIndex = 0;
			// Throws if the id has no entry in GuideDict. The list must also be non-empty, since
			// the Start step reads item 0.
			mGuideList = GuideConfig.GuideDict[mGuideID];
			ChangeGuideStep(GUIDE_STEP.Start);
			break;
		case GUIDE_STATE.End:
			if(mDelegateAction != null)
				mDelegateAction();
			
			mGuideCollider.SetActive(false);
			enabled = false;
			break;
		}
	}

	private void ChangeGuideStep(GUIDE_STEP targetStep)
	{
		mGuideStep = targetStep;
		
		switch (targetStep)
		{
		case GUIDE_STEP.Start:
			mCurGuide = mGuideList[mGuideIndex];
			break;
		case GUIDE_STEP.Wait:
			mDelayTime = 0;
			break;
		case GUIDE_STEP.Guide:
			// Type 1 opens the story dialog with the item's story id, and type 2 instantiates the
			// item's prefab. Any other type shows nothing, so FinishGuide, which needs one of
			// these UIs, cannot advance past such an item.
			switch(mCurGuide.GuideType)
			{
			case 1:
				UIStory uiStory = GetGameStoryPart();
				uiStory.StartStory(mCurGuide.StoryID);
				break;
			case 2:
				GetGameGuidePart(mCurGuide.GuidePrefab);
				break;
			}
			break;
		case GUIDE_STEP.End:
			if(mUIStory != null)
			{
				Destroy(mUIStory.gameObject);
				mUIStory = null;
			}
				
			if(mUIGuide != null)
			{
				Destroy(mUIGuide);
				mUIGuide = null;
			}

			mGuideIndex ++;
			if(mGuideIndex < mGuideList.Count)
			{
				ChangeGuideStep(GUIDE_STEP.Start);
			}
			else
			{
				ChangeGuideState(GUIDE_STATE.End);
			}
			break;
		}
	}

	private void GetGuidePart()
	{
		SCENE_TYPE type = SceneMain.instance.SceneType;
		
		switch(type)
		{
		case SCENE_TYPE.MainScene:
			mGameGuide = UIMain.instance.GameGuide;
			mGuideCollider = UIMain.instance.GG_Collider;
			break;
		case SCENE_TYPE.StageScene:
			mGameGuide = UIStage.instance.GameGuide;
			mGuideCollider = UIStage.instance.GG_Collider;
			break;
		case SCENE_TYPE.TutorialScene:
			mGameGuide = UITutorialStage.instance.GameGuide;
			mGuideCollider = UITutorialStage.instance.GG_Collider;
			break;
		}
	}
	
	/// <summary>
	/// Reuses the open story dialog if there is one; otherwise it creates one under the scene's
	/// guide parent at its local origin.
	/// </summary>
	private UIStory GetGameStoryPart()
	{
		if(mUIStory == null)
		{
			// 剧情界面
			GameObject gameStory = HelperTools.NewGuide("GameStory");
			gameStory.transform.parent = mGameGuide.transform;
			gameStory.transform.localPosition = Vector3.zero;
			mUIStory = gameStory.GetComponent<UIStory>();
		}
		return mUIStory;
	}
	
	private void GetGameGuidePart(string guideName)
	{
		// 引导界面
		mUIGuide = HelperTools.NewGuide(guideName);
		mUIGuide.transform.parent = mGameGuide.transform;
		mUIGuide.transform.localPosition = Vector3.zero;
	}
	
	private void SendServerGuide(int guideID)
	{
		NetSender.instance.SEND_GUIDE_DONE(guideID);
	}
	
	private void SendClientGuide(int guideID)
	{
		List<int> GuideList = GameData.instance.PlayerInfo.GuideList;
		GuideList.Add(guideID);
	}
	
	public bool CheckGuide(int guideID, bool needSendServer)
	{
		return CheckGuide(guideID, needSendServer, null);
	}
	
	public bool CheckGuide(int guideID, bool needSendServer, Action action)
	{
		List<int> GuideList = GameData.instance.PlayerInfo.GuideList;
		
		// Already-seen ids are ignored and return false. The id is recorded before the guide
		// plays, so an interrupted guide is not offered again here.
		if(!GuideList.Contains(guideID))
		{
			if(needSendServer)
		    {
				SendGuide(guideID);
		    }
		    else
		    {
				SendClientGuide(guideID);
		    }
			
			mDelegateAction = action;
			mGuideID = guideID;
			ChangeGuideState(GUIDE_STATE.Start);
			return true;
		}
		return false;
	}
	
	public void HideGuide()
	{
		// Hides the prefab without destroying it, so mUIGuide stays non-null and a later
		// FinishGuide still advances.
		mUIGuide.SetActive(false);
	}
	
	public void FinishGuide()
	{
		// Ignored while no UI is showing, for example during the Wait delay.
		if(mUIGuide != null 
		|| mUIStory != null)
		{
			ChangeGuideStep(GUIDE_STEP.End);
		}
	}
	
	public void FinishGuideCompletely()
	{
		// The End state runs the callback and disables the component first; the open UI is
		// destroyed afterwards.
		ChangeGuideState(GUIDE_STATE.End);
		
		if(mUIStory != null)
		{
			Destroy(mUIStory.gameObject);
			mUIStory = null;
		}
			
		if(mUIGuide != null)
		{
			Destroy(mUIGuide);
			mUIGuide = null;
		}
	}
	
	public void SendGuide(int guideID)
	{
		SendServerGuide(guideID);
		SendClientGuide(guideID);
	}
	
	public void SendServerGuideFinish(int guideID)
	{
		List<int> GuideList = GameData.instance.PlayerInfo.GuideList;	
		// Sends to the server only, without adding the id to the local list.
		if(!GuideList.Contains(guideID))
		{
			SendServerGuide( guideID );
		}
	}

	public void StartStory(List<GuideConfig.STORY_ITEM> storyItemList)
	{
		// Shows a story outside the guide state machine: no state changes and no guide id is
		// recorded.
		GetGuidePart();
		
		UIStory uiStory = GetGameStoryPart();
		
		uiStory.StartStory( storyItemList );
	}
	
	public void FinishStory()
	{
		StageManager.instance.N_ShowStoryStateOver();
	}

	public bool IsInGuide()
	{
		bool ret = mGuideState == GUIDE_STATE.Guide || mGuideState == GUIDE_STATE.Start;
		return ret;
	}

	public void Reset()
	{
		
	}
}
