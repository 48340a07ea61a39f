/*
 * Routes server-pushed updates (player stats, items, events, social updates, system messages and
 * wait panels) to the UI singleton of whichever scene is current, chosen by switching on
 * SceneType. SceneInit or direct writes to SceneType select the target. Each Dispose method only
 * forwards its values, and scenes not listed in its switch silently drop the update, except that
 * Handle_Invalid_Operation logs them. For StageScene, SceneInit also creates the object that hosts
 * StageManager and StageInputManager.
 */
using UnityEngine;

///
///Game Scene Main  with Server
/// extends to some StageSence Main function
///

public class SceneMain : MonoBehaviour {
	protected static SceneMain sInstance = null;
	/// <summary>
	/// Public and written directly by other code, for example ReloginManager.InitLoginState sets
	/// LoadingScene; every routing switch below reads it.
	/// </summary>
	public SCENE_TYPE SceneType;
	/// <summary>
	/// -1 means no scene ID has been set; Awake and Reset both restore it.
	/// </summary>
	[HideInInspector]
	public int SceneID;

	public static SceneMain instance{
		get{
			return sInstance;
		}
	}

	/// <summary>
	/// Awake forces StartScene and ID -1 whatever the inspector holds, so routing starts from the
	/// start scene until SceneInit changes it.
	/// </summary>
	void Awake(){
        sInstance = this;

        SceneType = SCENE_TYPE.StartScene;
        SceneID = -1;
	}


	void Start () {
        mGameData = GameData.instance;
	}
	
	void Update () {

	}


    private GameData mGameData;

    /// <summary>
    /// Init 
    /// </summary>
    public void SceneInit(SCENE_TYPE sceneType){
       
    }
    /// <summary>
    /// Only StageScene does extra work here: it creates a new "StageManager" GameObject carrying
    /// StageManager and StageInputManager, whose Awake methods register their singletons.
    /// </summary>
    public void SceneInit(SCENE_TYPE sceneType, int sceneID){
        SceneType = sceneType;
        SceneID = sceneID;

        switch (SceneType)
        {
            case SCENE_TYPE.StartScene:
                
                break;
            case SCENE_TYPE.LoadingScene:
                
                break;
            case SCENE_TYPE.MainScene:
                
                break;
            case SCENE_TYPE.StageScene:
                GameObject o = new GameObject("StageManager");
                o.AddComponent<StageManager>();
                o.AddComponent<StageInputManager>();
                break;
            case SCENE_TYPE.TutorialScene:
                
                break;

        }

    }

    /// <summary>
    /// Edit in MainScene or StageScene
    /// </summary>
    public void DisposeServerStaminaChange(int value)
    {
        // Stamina, energy, gold, crystal, diamond, experience and level updates all follow the
        // same pattern: MainScene goes to UIMain, StageScene to UIStage, and every other scene
        // ignores them.
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_PlayerStamina(value);
                break;
            case SCENE_TYPE.StageScene:
                UIStage.instance.UPDATE_PlayerStamina(value);
                break;
        }
    }

    public void DisposeServerEnergyChange(int value)
    {
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_PlayerEnergy(value);
                break;
            case SCENE_TYPE.StageScene:
                UIStage.instance.UPDATE_PlayerEnergy(value);
                break;
        }
    }

    public void DisposeServerGoldChange(long value)
    {
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_PlayerGold(value);
                break;
            case SCENE_TYPE.StageScene:
                UIStage.instance.UPDATE_PlayerGold(value);
                break;
        }
    }

    public void DisposeServerCrystalChange(int value)
    {
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_PlayerCrystal(value);
                break;
            case SCENE_TYPE.StageScene:
                UIStage.instance.UPDATE_PlayerCrystal(value);
                break;
        }
    }

    public void DisposeServerDiamondChange(int value)
    {
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_PlayerDiamond(value);
                break;
            case SCENE_TYPE.StageScene:
                UIStage.instance.UPDATE_PlayerDiamond(value);
                break;
        }
    }

    public void DisposeServerExperienceChange(int value)
    {
        // Experience changes are passed to UPDATE_PlayerExpLv with the raw received value.
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_PlayerExpLv(value);
                break;
            case SCENE_TYPE.StageScene:
                UIStage.instance.UPDATE_PlayerExpLv(value);
                break;
        }
    }

    public void DisposeServerLevelChange(int value)
    {
        // Level changes call the same UPDATE_PlayerExpLv as experience changes, passing the level
        // value unchanged.
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_PlayerExpLv(value);
                break;
            case SCENE_TYPE.StageScene:
                UIStage.instance.UPDATE_PlayerExpLv(value);
                break;
        }
    }

    public void DisposeServerItemNumChange(int itemId, int num)
    {
        // Item count changes reach only the main scene UI; in a stage they are dropped.
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_PlayerItemChange(itemId, num);
                break;
        }
    }

    public void DisposeServerBossNote(C_BossNote bossNote)
    {
        // Boss notes and boss refreshes are only shown in StageScene.
        switch (SceneType) {
            case SCENE_TYPE.StageScene:
                UIStage.instance.Handle_Boss_Note(bossNote); 
                break;
        }
    }

    public void DisposeServerBossReflash()
    {
        switch (SceneType) {
            case SCENE_TYPE.StageScene:
                UIStage.instance.UPDATE_BossData();
                break;
        }
    }

    public void DisposeServerPvpReflash()
    {
        switch (SceneType) {
            case SCENE_TYPE.StageScene:
                UIStage.instance.UPDATE_PvpData();
                break;
        }
    }

    public void DisposeBroadcastAdd()
    {
        // Broadcasts start playing only in MainScene.
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.StartPlayBroadcast();
                break;
        }
    }

    public void DisposeEventRankChange(int rank){
        // Event rank changes are shown in both the stage and the main scene.
        switch (SceneType) {
            case SCENE_TYPE.StageScene:
                UIStage.instance.UPDATE_EventRankChange(rank);
                break;
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_EventRankChange(rank);
                break;
                
        }
    }

    public void DisposeEventScoreRankChange(int rank, long score){
        switch (SceneType) {
            case SCENE_TYPE.StageScene:
                UIStage.instance.UPDATE_EventScoreRankChange(rank, score);
                break;
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_EventScoreRankChange(rank, score);
                break;
                
        }
    }

    public void DisposeEventOtherRankChange(int rank){
        switch (SceneType) {
            case SCENE_TYPE.StageScene:
                UIStage.instance.UPDATE_EventOtherRankChange(rank);
                break;
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_EventOtherRankChange(rank);
                break;
                
        }
    }

    public void DisposeEventRewardScore(C_EventScoreReward eventScoreReward){
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.Handle_Event_Reward_Score(eventScoreReward);
                break;
            case SCENE_TYPE.StageScene:
                UIStage.instance.Handle_Event_Reward_Score(eventScoreReward);
                break;
        }
    }

    public void DisposeEventStatusChange(){
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.Handle_Event_Brief_Info();
                break;
            case SCENE_TYPE.StageScene:
                UIStage.instance.Handle_Event_Brief_Info();
                break;
        }
    }

    public void DisposeEventHegemonyLevelUp(C_HegemonyNobilityLevelUp levelup){
        // Hegemony level, tax and land changes are handled only in MainScene.
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_EventHegemonyLevelUp(levelup);
                break;
        }
    }

    public void DisposeEventHegemonyTaxChange(int newTax){
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_EventHegemonyTaxChange(newTax);
                break;
        }
    }

    public void DisposeEventHegemonyLandChange(int newLand){
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.UPDATE_EventHegemonyLandChange(newLand);
                break;
        }
    }

    public void DisposeScoialFriendAdded(C_BriefPlayer player){
        // Only the main scene UI is told about a new friend, while friend request results below go
        // to both main and stage.
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.Handle_Social_Friend_Added(player);
                break;
        }
    }

    public void DisposeScoialFriendSendReq(FRIEND_REQUEST_RESULT_TYPE result){
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.Handle_Social_Friend_Send_Req(result);
                break;
            case SCENE_TYPE.StageScene:
                UIStage.instance.Handle_Social_Friend_Send_Req(result);
                break;
        }
    }

    public void DisposeScoialMailNumChange(C_MailNum mailNum){
        // Mail count changes are handled only in MainScene.
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.Handle_Mail_Num_Change(mailNum);
                break;
        }
    }

    public void Handle_Invalid_Operation(int errorcode){
        // Only MainScene shows the error; in every other scene, stages included, the code is just
        // written to the log.
        switch (SceneType)
        {
            case SCENE_TYPE.MainScene:
                UIMain.instance.Handle_Invalid_Operation(errorcode);
                break;
            default:
                // Log here.
                Debug.Log("ErrorCode: " + errorcode);
                break;
        }
    }

    /// <summary>
    /// System Msg (cutoff, maintenence, etc..)
    /// </summary>
    public void DisposeSystemMsg(string msg, int type)
    {
        // StartScene drops system messages; the other four scene types each show a confirm panel
        // on their own UI with the message and its type.
        switch (SceneType)
        {
            case SCENE_TYPE.StartScene:
                break;
            case SCENE_TYPE.LoadingScene:
                UILoading.instance.EnterSystemComfirmPanel(msg, type);
                break;
            case SCENE_TYPE.MainScene:
                UIMain.instance.EnterSystemComfirmPanel(msg,type);
                break;
            case SCENE_TYPE.StageScene:
                UIStage.instance.EnterSystemComfirmPanel(msg, type);
                break;
            case SCENE_TYPE.TutorialScene:
                UITutorialStage.instance.EnterSystemComfirmPanel(msg, type);
                break;

        }
    }

    public void DisposeSystemWait(bool isShow)
    {
        // The isShow flag picks between entering and exiting the wait panel; StartScene has no
        // wait panel in either branch.
        if (isShow == true)
        {
            switch (SceneType)
            {
                case SCENE_TYPE.StartScene:
                    break;
                case SCENE_TYPE.LoadingScene:
                    UILoading.instance.EnterSystemWaitPanel();
                    break;
                case SCENE_TYPE.MainScene:
                    UIMain.instance.EnterSystemWaitPanel();
                    break;
                case SCENE_TYPE.StageScene:
                    UIStage.instance.EnterSystemWaitPanel();
                    break;
                case SCENE_TYPE.TutorialScene:
                    UITutorialStage.instance.EnterSystemWaitPanel();
                    break;
            }
        }
        else
        {
            switch (SceneType)
            {
                case SCENE_TYPE.StartScene:
                    break;
                case SCENE_TYPE.LoadingScene:
                    UILoading.instance.ExitSystemWaitPanel();
                    break;
                case SCENE_TYPE.MainScene:
                    UIMain.instance.ExitSystemWaitPanel();
                    break;
                case SCENE_TYPE.StageScene:
                    UIStage.instance.ExitSystemWaitPanel();
                    break;
                case SCENE_TYPE.TutorialScene:
                    UITutorialStage.instance.ExitSystemWaitPanel();
                    break;
            }
        }
    }

    public void DisposeAndroidReturn()
    {
        // The Android return key is forwarded only in the start, main and stage scenes; the
        // loading and tutorial scenes ignore it.
        switch (SceneType)
        {
            case SCENE_TYPE.StartScene:
                UIStart.instance.DisposeAndroidReturn();
                break;
            case SCENE_TYPE.MainScene:
                UIMain.instance.DisposeAndroidReturn();
                break;
            case SCENE_TYPE.StageScene:
                UIStage.instance.DisposeAndroidReturn();
                break;
        }
    }



    public void Reset()
    {
        // Restores the same values Awake sets.
        SceneType = SCENE_TYPE.StartScene;
        SceneID = -1;
    }
}
