using UnityEngine;

/// <summary>
/// One-off reactions to another unit's action: the hurt flinch and the revive. Either one ends the
/// Action state, and the state machine goes back to idle.
/// </summary>
public class ActionBehivour : BehivourInterface
{
	private AnimationSystem mAnimationSystem;
	private StateMachine mStateMachine;
	private AB_TYPE mABType;

	public ActionBehivour(StateMachine stateMachine, AnimationSystem anim, Transform tf)
	{
		mStateMachine = stateMachine;
		mAnimationSystem = anim;
	}

	public void Init(AB_TYPE abType)
	{
		mABType = abType;
	}

	public void Start()
	{
		switch (mABType)
		{
			case AB_TYPE.Hurt_Type:
				mAnimationSystem.PlayAnimation_Hurt();
				break;
			case AB_TYPE.Revive_Type:
				mAnimationSystem.PlayAnimation_Revive();
				break;
		}
	}

	/// <summary>
	/// The revive clip loops and never reports an end, so revive ends on the first frame after it
	/// starts; the hurt clip ends through ReceiveAnimEnd.
	/// </summary>
	public void Update()
	{
		if (mABType == AB_TYPE.Revive_Type)
		{
			End();
		}
	}

	public void End()
	{
		mStateMachine.StateEndCallBack(SM_TYPE.SM_Action);
	}

	public void OnExit()
	{
	}

	public void OnDestroy()
	{
	}

	public void ReceiveAnimEvent()
	{
	}

	public void ReceiveAnimEnd()
	{
		End();
	}
}
