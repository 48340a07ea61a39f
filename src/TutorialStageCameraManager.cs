/*
 * Moves the tutorial camera between following a target and a one-shot fight framing. Init or
 * ChangeToNormalState snaps the camera to the target, and Update then eases toward it.
 * ChangeToFightState snaps above the battle point, eases toward the given end pose and then calls
 * UITutorialStage's CameraInitOver. Before Init the state is Null and Update does nothing.
 */
using UnityEngine;

public class TutorialStageCameraManager : MonoBehaviour
{
	enum CAMERA_STATE
	{
		Null,
		NormalState,
		FightState
	}

	enum FIGHT_STATE
	{
		StartState,
		MoveState,
		EndState
	}

	/// <summary>
	/// Set in Awake, so other code reaches whichever instance woke most recently.
	/// </summary>
	private static TutorialStageCameraManager sInstance;
	public static TutorialStageCameraManager instance { get { return sInstance; } }

	public Camera MainCamera;
	private Vector3 default_offset = new Vector3(0, 5.00f, 9.54f);
	private Vector3 default_eular = new Vector3(10, 180, 0);


	private GameObject Self_Go;
	private Transform Self_Tf;
	private CAMERA_STATE mCameraState;
	private GameObject mTargetObj;
	private FIGHT_STATE mFightState;
	private Vector3 F_BattlePos;
	private Vector3 F_Offset;
	private Quaternion F_EndEular;
	private Vector3 F_EndPos;

	void Awake()
	{
		sInstance = this;
		Self_Go = this.gameObject;
		Self_Tf = this.transform;
		MainCamera = this.camera;
	}

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		switch (mCameraState)
		{
			case CAMERA_STATE.NormalState:
				NormalStateUpdate();
				break;
			case CAMERA_STATE.FightState:
				FightStateUpdate();
				break;
		}
	}

	/// <summary>
	/// 一般状态下的Update
	/// </summary>
	private void NormalStateUpdate()
	{
		// A Lerp by deltaTime*4 closes part of the remaining gap each frame, about 6.7% at 60 fps,
		// so the camera trails the target and settles.
		Vector3 target_pos = mTargetObj.transform.position + default_offset;
		Self_Tf.position = Vector3.Lerp(Self_Tf.position, target_pos, Time.deltaTime * 4);
	}

	/// <summary>
	/// 改变摄像机状态
	/// </summary>
	/// <param name="targetState"></param>
	private void ChangeCameraState(CAMERA_STATE targetState)
	{
		switch (targetState)
		{
			case(CAMERA_STATE.NormalState):
				Self_Tf.position = mTargetObj.transform.position + default_offset;
				Self_Tf.eulerAngles = default_eular;
				break;
			case (CAMERA_STATE.FightState):
				ChangeFightState(FIGHT_STATE.StartState);
				break;
		}
		// The state is stored after the switch, so ChangeFightState has already run by the time
		// FightState becomes current.
		mCameraState = targetState;
	}

	private void ChangeFightState(FIGHT_STATE targetState)
	{
		switch (targetState)
		{
			case FIGHT_STATE.StartState:
				F_EndPos = F_BattlePos + F_Offset;
				Self_Tf.position = F_BattlePos + default_offset;
				Self_Tf.eulerAngles = default_eular;
				break;
			case FIGHT_STATE.MoveState:
				break;
			case FIGHT_STATE.EndState:
				UITutorialStage.instance.CameraInitOver();
				break;
		}
		mFightState = targetState;
	}

	private void FightStateUpdate()
	{
		switch (mFightState)
		{
			case FIGHT_STATE.StartState:
				// StartState lasts exactly one Update before MoveState begins.
				ChangeFightState(FIGHT_STATE.MoveState);
				break;
			case FIGHT_STATE.MoveState:
				// The distance check runs before the Lerp, so EndState and its single
				// CameraInitOver call come once the camera is within 0.02 units; EndState then
				// moves nothing.
				if (Vector3.Distance(Self_Tf.position , F_EndPos) < 0.02f)
				{
					ChangeFightState(FIGHT_STATE.EndState);
				}
				Self_Tf.position = Vector3.Lerp(Self_Tf.position, F_EndPos, Time.deltaTime * 3);
				Self_Tf.rotation = Quaternion.Lerp(Self_Tf.rotation, F_EndEular, Time.deltaTime * 3);
				break;
			case FIGHT_STATE.EndState:
				break;
		}
	}

	public void Init(GameObject target)
	{
		mTargetObj = target;
		ChangeCameraState(CAMERA_STATE.NormalState);
	}

	public void ChangeToFightState(Vector3 pos,Vector3 offset, Vector3 eular)
	{
		F_BattlePos = pos;
		F_Offset = offset;

		// The end rotation is kept as a quaternion for the Quaternion.Lerp in MoveState.
		F_EndEular = Quaternion.Euler(eular);
		ChangeCameraState(CAMERA_STATE.FightState);
	}

	public void ChangeToNormalState(GameObject target)
	{
		mTargetObj = target;
		ChangeCameraState(CAMERA_STATE.NormalState);
	}
}
