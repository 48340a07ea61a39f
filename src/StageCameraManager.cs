/*
 * Moves the stage camera in two modes. Normal mode follows a target GameObject at a fixed offset,
 * easing toward it each frame. Fight mode snaps to a start pose around the battle position
 * (orthographic with a wider offset for boss battles) and then eases position and rotation toward
 * battlePos plus cameraOffset. Once within 0.02 units it calls StageManager.IS_StartShow. Init or
 * a ChangeTo method must be called first, because the initial Null state does nothing in Update.
 */
using UnityEngine;

public class StageCameraManager : MonoBehaviour {
	private GameObject Self_Go;
	private Transform  Self_Tf;
	public Camera MainCamera = null;

	///
	/// //// static instance
	/// 
	private static StageCameraManager sInstance = null;
	public static StageCameraManager instance
	{
		get
		{
			return sInstance;
		}
	}
	void Awake()
	{
		sInstance = this;
		Self_Go = gameObject;
		Self_Tf = transform;
        // Reads the Camera on this same GameObject, so the component must sit on the camera
        // object.
        MainCamera = camera;
	}
    private enum CAMERA_STATE{
        Null,
        NormalState,
        FightState,
    }
    /// <summary>
    /// Defaults to Null, so Update does nothing until Init or ChangeToFightState sets a state.
    /// </summary>
    private CAMERA_STATE mCameraState;
    private GameObject mTargetObj;

    private enum FIGHT_STATE{
        StartState,
        MoveState,
        EndState,
    }
    private FIGHT_STATE mFightState;

    private BATTLE_TYPE mBattleType;
    private Vector3 F_BattlePos;
    private Vector3 F_Offset ;
    private Quaternion F_EndEular ;
    private Vector3 F_EndPos ;

    //NormalCameraInfo
    private Vector3 default_offset = new Vector3(0f, 5f, 9.54f);
    private Vector3 default_eular = new Vector3(10f, 180f, 0f);

    //PveCameraInfo
    private Vector3 mPveCameraOffset = new Vector3(0f, 4f, 9.54f);
    private Vector3 mPveCameraEular = new Vector3(10f, 180f, 0f);

    //BossCameraInfo
    private Vector3 mBossCameraOffset = new Vector3(13.33f, 11.46f, 14.58f);
    private Vector3 mBossCameraEular = new Vector3(15.17f, 212.77f, 3.33f);
    /// <summary>
    /// The orthographic size is used on entering a boss fight, and the field of view is restored
    /// when the camera returns to normal after a boss fight.
    /// </summary>
    private int mOrthographicSize = 8;
    private int mFieldofView = 55;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        switch (mCameraState)
        {
            case CAMERA_STATE.NormalState:
                NormalStateUpdate();break;
            case CAMERA_STATE.FightState:
                FightStateUpdate();break;
        }

        
	}

    /// <summary>
    /// The lerp factor is deltaTime times 4; at 60 fps that is about 0.067, so each frame the
    /// camera closes roughly 6.7% of the remaining gap and trails the target.
    /// </summary>
    private void NormalStateUpdate(){
        Vector3 targetPosi = mTargetObj.transform.position + default_offset;
        Self_Tf.position = Vector3.Lerp(Self_Tf.position, targetPosi, Time.deltaTime * 4f); 
    }

    /// <summary>
    /// The mode is stored after the switch, so entering FightState first resets mFightState to
    /// StartState through ChangeFightState.
    /// </summary>
    private void ChangeCameraState(CAMERA_STATE targetState){
        switch (targetState)
        {
            case CAMERA_STATE.NormalState: 
                // Projection is restored to perspective only if the previous battle was a boss
                // battle, since only that path switches to orthographic.
                if(mBattleType == BATTLE_TYPE.BOSS_Type){
                    MainCamera.orthographic = false;
                    MainCamera.fieldOfView = mFieldofView;
                }
                Self_Tf.position = mTargetObj.transform.position + default_offset;
                Self_Tf.eulerAngles = default_eular;
                break;
            case CAMERA_STATE.FightState:
                ChangeFightState(FIGHT_STATE.StartState);
                break;
        } 
        mCameraState = targetState;
    }

    private void ChangeFightState(FIGHT_STATE targetState){
        switch (targetState){
            case FIGHT_STATE.StartState:
            
                // The battle type must already be set here, which is why ChangeToFightState
                // assigns mBattleType before switching state.
                if(mBattleType == BATTLE_TYPE.BOSS_Type){
                    MainCamera.orthographic = true;
                    MainCamera.orthographicSize = mOrthographicSize; 
                    Self_Tf.position = F_BattlePos + mBossCameraOffset;
                    Self_Tf.eulerAngles = mBossCameraEular; 
                }else
                {
                    Self_Tf.position = F_BattlePos + mPveCameraOffset;
                    Self_Tf.eulerAngles = mPveCameraEular; 
                }
                
                // The end position comes from the battle info's offset, independent of the boss or
                // normal start offset used above.
                F_EndPos = F_BattlePos + F_Offset;
                break;
            case FIGHT_STATE.MoveState:
                break;
            case FIGHT_STATE.EndState:
                // EndState is entered once per fight, from MoveState, so IS_StartShow is called
                // once per fight.
                StageManager.instance.IS_StartShow();
                break;
        }

        mFightState = targetState;
    }
    private void FightStateUpdate(){


        switch (mFightState)
        {
            // StartState lasts a single frame before moving on to MoveState.
            case FIGHT_STATE.StartState:ChangeFightState(FIGHT_STATE.MoveState); break;
            case FIGHT_STATE.MoveState: 

                // Distance is checked before the move, so the frame that switches to EndState
                // still applies one more lerp step.
                if(Vector3.Distance(Self_Tf.position,F_EndPos)<0.02f){
                    ChangeFightState(FIGHT_STATE.EndState);
                }
                // With factor 0.05 and a 10-unit gap, the gap becomes 9.5 and then 9.025; the
                // approach is exponential, so the 0.02 threshold is what ends it.
                Self_Tf.position = Vector3.Lerp(Self_Tf.position,F_EndPos,Time.deltaTime * 3f);
                Self_Tf.rotation = Quaternion.Lerp(Self_Tf.rotation,F_EndEular,Time.deltaTime * 3f); 
                break;
            case FIGHT_STATE.EndState:break;
        }
    }

    public void Init(GameObject target){
        mTargetObj = target;
        ChangeCameraState(CAMERA_STATE.NormalState);
    }
    public void ChangeToFightState(SceneConfig.BATTLE_INFO bi, BATTLE_TYPE battleType){

        F_BattlePos = bi.battlePosi;
        F_Offset = bi.cameraOffset;
        F_EndEular = Quaternion.Euler(bi.cameraEuler);

        mBattleType = battleType;

        ChangeCameraState(CAMERA_STATE.FightState);
    }

    /// <summary>
    /// Sets a new follow target and snaps the camera straight onto it at the default offset and
    /// angles.
    /// </summary>
    public void ChangeToNormalState(GameObject target){
        mTargetObj = target;
        ChangeCameraState(CAMERA_STATE.NormalState);
    }
}
