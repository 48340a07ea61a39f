using UnityEngine;

public class WalkBehivour : BehivourInterface {
	private Transform Self_TF;
	private AnimationSystem mAnimationSystem;
	private StateMachine mStateMachine;
	private Vector3 mTargetPosi;
	private float mMoveSpeed = 3.5f;

	public WalkBehivour (StateMachine stateMachine, AnimationSystem anim, Transform tf) {
		mStateMachine = stateMachine;
		mAnimationSystem = anim;
		Self_TF = tf;
	}

	/// <summary>
	/// The target is snapped to the ground once, when it is set.
	/// </summary>
	public void Init (Vector3 targetPosi) {
		mTargetPosi = HelperTools.GetGroundPoint (targetPosi);
	}

	public void Start () {
		mAnimationSystem.PlayAnimation_Move ();
	}

	/// <summary>
	/// Each frame moves speed times deltaTime toward the target. For example, speed 3.5 at 0.02 s
	/// gives 0.07 per frame; once the remaining distance is 0.07 or less, the actor snaps onto the
	/// target.
	/// </summary>
	public void Update () {
		float distance = mMoveSpeed * Time.deltaTime;
		float restDis = (mTargetPosi - Self_TF.position).magnitude;
		if (distance >= restDis) {
			mTargetPosi = HelperTools.GetGroundPoint (mTargetPosi);
			Self_TF.position = mTargetPosi;
			End ();
		} else {
			Vector3 moveTarget = mTargetPosi;
			moveTarget = Self_TF.position + (moveTarget - Self_TF.position).normalized * distance;
			// Every intermediate step is also snapped so the actor follows the terrain.
			moveTarget = HelperTools.GetGroundPoint (moveTarget);
			Self_TF.position = moveTarget;
		}
	}

	/// <summary>
	/// The state machine does not leave the walk state on this callback. Only a later Instruct call
	/// moves it on.
	/// </summary>
	public void End () {
		mStateMachine.StateEndCallBack (SM_TYPE.SM_Walk);
	}

	public void OnExit () {	
	}

	public void OnDestroy () {
	}
	
	public void ReceiveAnimEvent () {
	}

	public void ReceiveAnimEnd () {
	}
}
