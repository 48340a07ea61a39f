/*
 * Drives a scene change through a fade-covered loading scene, as a step machine advanced by
 * Update. StartLoadScene records the current and target scenes and resets two flags. The steps
 * then fade in the current scene's loading cover, switch to the loading scene and start loading
 * the target asynchronously. They wait for the local load and, when requested, a server
 * confirmation, then initialise the target scene and fade its cover out. A network problem
 * reported by GameMain moves to STEP_EX, where nothing further happens.
 */
using UnityEngine;
using System.Collections;

public class LoadingManager : MonoBehaviour {

	private static LoadingManager sInstance;

	public static LoadingManager instance {
		get{ return sInstance;}
	}

	//-------------------------------
	// state
	private enum LOAD_SETP{
		NOT_START = 0,
		STEP_0,
		STEP_1,
		STEP_2,
		STEP_3,
		STEP_4,
		STEP_END,
		STEP_EX,
	}

	private LOAD_SETP mLoadSetp = LOAD_SETP.NOT_START;

	//-------------------------------
	// scene info
	private SCENE_TYPE mLastSceneType;
	private SCENE_TYPE mTargetSceneType;
	private int mTargetSceneID;
	private string mTargetSceneName;

	//-------------------------------
	// flag
	private bool mClientWaitLoadFlag;
	private bool mServerWaitLoadFlag;

	//-------------------------------
	// in loading
	// bg
	UISprite mLoadbg;
	// parent
	GameObject mLoadParent;
	Color mLoadbgColor;

	// Awake is called when the script instance is being loaded.
	void Awake()
	{
		sInstance = this;
	}

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once upon frame
	void Update () 
	{
		switch(mLoadSetp)
		{
		case LOAD_SETP.NOT_START:
			break;
		case LOAD_SETP.STEP_1:
			Step_1_Update();
			break;
		case LOAD_SETP.STEP_2:
			Step_2_Update();
			break;
		case LOAD_SETP.STEP_3:
			Step_3_Update();
			break;
		case LOAD_SETP.STEP_4:
			Step_4_Update();
			break;
		case LOAD_SETP.STEP_END:
			break;
		case LOAD_SETP.STEP_EX:
			break;
		}
	}

	/////////////////////////////////////////
	// init when first time to load
	// to loading bg cover scene
	private void Step_1_Update()
	{
		// Alpha rises by deltaTime, so the cover takes about one second to become opaque before
		// the scene switch.
		mLoadbgColor.a += Time.deltaTime;
		mLoadbg.color = mLoadbgColor;
		
		if(mLoadbgColor.a >= 1)
		{
			ChangeLoadingStep(LOAD_SETP.STEP_2);
		}
	}
	
	/////////////////////////////////////////
	// to loading scene
	// show the loaidng scene
	private void Step_2_Update()
	{
		ChangeLoadingStep(LOAD_SETP.STEP_3);
	}
	
	/////////////////////////////////////////
	// all in loading, if first time from init to loading,
	// do lots of stuff
	private void Step_3_Update()
	{
		// Both flags must be set: mClientWaitLoadFlag by the load coroutine, and
		// mServerWaitLoadFlag by ReceiveServerConfirm, or at start when no server check was
		// requested.
		if(mClientWaitLoadFlag && mServerWaitLoadFlag)
		{
			ChangeLoadingStep(LOAD_SETP.STEP_4);
		}
	}

	/////////////////////////////////////////
	// show the new stage
	private void Step_4_Update()
	{
		// The coroutine left the target scene's cover at alpha 1; this fades it out over about one
		// second.
		mLoadbgColor.a -= Time.deltaTime;
		mLoadbg.color = mLoadbgColor;
		
		if(mLoadbgColor.a <= 0)
		{
			ChangeLoadingStep(LOAD_SETP.STEP_END);
		}
	}

	private void ChangeLoadingStep(LOAD_SETP step)
	{
		mLoadSetp = step;
		
		switch(step)
		{
		case LOAD_SETP.NOT_START:
			break;
		case LOAD_SETP.STEP_0:
			// When the load starts from the loading scene itself, the fade-in and the scene switch
			// are skipped and loading begins at once.
			if(mLastSceneType == SCENE_TYPE.LoadingScene)
			{
				ChangeLoadingStep(LOAD_SETP.STEP_3);
			}
			else
			{
				ChangeLoadingStep(LOAD_SETP.STEP_1);
			}
			break;
		case LOAD_SETP.STEP_1:
			
			GetLoadBGByScene(mLastSceneType, ref mLoadbg, ref mLoadParent);

			mLoadParent.SetActive(true);
			mLoadbgColor = new Color(0, 0, 0, 0);
				
			// 离开音乐
			if(mLastSceneType != default(SCENE_TYPE))
			{
				MusicManager.instance.OverCurMusic();
			}
			break;
		case LOAD_SETP.STEP_2:
			if(GameMain.instance.CheckNetEx())
			{
				ChangeLoadingStep(LOAD_SETP.STEP_EX);
				return;
			}

			// SceneType is set before LoadLevel, so code reading it sees the loading scene.
			// Step_2_Update then moves to STEP_3 on a later frame.
			SceneMain.instance.SceneType = SCENE_TYPE.LoadingScene;
			Application.LoadLevel(GameDefine.LOADING_SCENE);
			break;
		case LOAD_SETP.STEP_3:
			if(GameMain.instance.CheckNetEx())
			{
				ChangeLoadingStep(LOAD_SETP.STEP_EX);
				return;
			}

			// Cleanup for the old scene and creation of the stage UI both happen before the async
			// load begins.
			DoWhenLoadingTagetScene();
			
			StartCoroutine( WaitLoadingTargetScene(mTargetSceneName) );
			break;
		case LOAD_SETP.STEP_4:
			// finish
			SceneMain.instance.SceneInit(mTargetSceneType, mTargetSceneID);
			SceneInitAfterLoading();
			break;
		case LOAD_SETP.STEP_END:
			mLoadParent.SetActive(false);
			break;
		case LOAD_SETP.STEP_EX:
			break;
		}
	}

	public void StartLoadScene(SCENE_TYPE sceneType, bool checkServer)
	{
		StartLoadScene( sceneType, -1, checkServer);
	}

	public void StartLoadStageScene(STAGE_TYPE stageType, int id, bool checkServer)
	{
		GameData.instance.EnterStageType = stageType;
		StartLoadScene( SCENE_TYPE.StageScene, id, checkServer);
	}

	public void StartLoadScene(SCENE_TYPE sceneType, int id, bool checkServer)
	{
		// 设定相关功能
		mTargetSceneType = sceneType;
		mTargetSceneID = id;
		
		mLastSceneType = SceneMain.instance.SceneType;
		// mTargetSceneID must be assigned first, because GetSceneNameBySceneType reads that field
		// for stage scenes rather than its parameter.
		mTargetSceneName = GetSceneNameBySceneType(sceneType, id);
		
		// 给标记初始化
		mClientWaitLoadFlag = false;
		// With checkServer false the server flag is already satisfied. Otherwise
		// ReceiveServerConfirm must be called, or loading stays in STEP_3.
		mServerWaitLoadFlag = !checkServer;
		
		ChangeLoadingStep(LOAD_SETP.STEP_0);
	}

	IEnumerator WaitLoadingTargetScene(string sceneName)
	{
		AsyncOperation async = Application.LoadLevelAsync(sceneName);
		async.priority = 0;
		yield return async;
		
		mClientWaitLoadFlag = true;
		
		// Once the new scene is loaded, its cover is fetched and made fully opaque so that
		// Step_4_Update can fade it out.
		GetLoadBGByScene(mTargetSceneType, ref mLoadbg, ref mLoadParent);
		mLoadbgColor = new Color(0, 0, 0, 1);
	}

	// 收到服务器确认
	public void ReceiveServerConfirm()
	{
		mServerWaitLoadFlag = true;
	}

	public SCENE_TYPE GetExpectSceneType()
	{
		return mTargetSceneType;
	}

	private void GetLoadBGByScene(SCENE_TYPE type, ref UISprite loadbg, ref GameObject parent)
	{
		switch(type)
		{
		case SCENE_TYPE.StartScene:
			loadbg = UIStart.instance.LoadingBG;
			parent = UIStart.instance.LoadingPanel;
			break;
		case SCENE_TYPE.MainScene:
			loadbg = UIMain.instance.LoadingBG;
			parent = UIMain.instance.LoadingPanel;
			break;
		// The loading scene has no cover, so the references passed in are left unchanged.
		case SCENE_TYPE.LoadingScene:
			break;
		case SCENE_TYPE.StageScene:
			loadbg = UIStage.instance.LoadingBG;
			parent = UIStage.instance.LoadingPanel;
			break;
		case SCENE_TYPE.TutorialScene:
			loadbg = UITutorialStage.instance.LoadingBG;
			parent = UITutorialStage.instance.LoadingPanel;
			break;
		}
	}
	
	private string GetSceneNameBySceneType(SCENE_TYPE sceneType, int sceneID)
	{
		string ret = string.Empty;
		switch(sceneType)
		{
		case SCENE_TYPE.StartScene:
			ret = GameDefine.START_SCENE;
			break;
		case SCENE_TYPE.MainScene:
			ret = "MainScene";
			break;
		case SCENE_TYPE.StageScene:
			// Throws if the stage id has no entry in SmallStageDict. Scene types not listed yield
			// an empty name.
			StageConfig.SMALLSTAGE_INFO info = StageConfig.SmallStageDict[mTargetSceneID];
			ret = info.Scene;
			break;
		case SCENE_TYPE.TutorialScene:
			ret = "TutorialScene";
			break;
		}
		
		return ret;
	}

	private void DoWhenLoadingTagetScene()
	{
		switch(mLastSceneType)
		{
		case SCENE_TYPE.StartScene:
		case SCENE_TYPE.LoadingScene:
			GameMain.instance.MasterAnimInit();
			break;
		case SCENE_TYPE.MainScene:
			GameMain.instance.SetSDKCenter(false);
			break;
		case SCENE_TYPE.StageScene:
			GameObject.Destroy(UIStage.instance.gameObject);
			break;
		}
		
		switch (mTargetSceneType)
		{
		case SCENE_TYPE.StageScene:
			HelperTools.NewUI("StageGUI");
			break;
		}
	}
	
	private void SceneInitAfterLoading()
	{
		switch(mTargetSceneType)
		{
		case SCENE_TYPE.StartScene:
			MusicManager.instance.GoToMainMusic();
			break;
		case SCENE_TYPE.MainScene:
			GameMain.instance.SetSDKCenter(true);
			MusicManager.instance.GoToMainMusic();
			break;
		case SCENE_TYPE.StageScene:
			MusicManager.instance.GoToStageMusic();
			
			//显示界面
			UIStage.instance.Init();
			break;
		case SCENE_TYPE.TutorialScene:
			MusicManager.instance.GoToBattleMusic();
			
			//显示界面
			UITutorialStage.instance.Init();
			break;
		}
	}
}
