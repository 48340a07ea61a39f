/*
 * A display state for the StateMachine that plays Attack1, Attack2 or Skill1 at random as a
 * once-only clip. When the AnimationSystem reports that clip's end, it tells the StateMachine that
 * SM_Display has finished.
 */
using UnityEngine;

public class DisplayBehivour : BehivourInterface
{
	private Transform Self_TF;
	
	private AnimationSystem mAnimationSystem;
	private StateMachine mStateMachine;
	
	public DisplayBehivour(StateMachine stateMachine, AnimationSystem anim, Transform tf)
	{
		mStateMachine = stateMachine;
		mAnimationSystem = anim;
		Self_TF = tf;
	}
	public void Init()
	{
		
	}
	
	public void Start()
	{
		// The upper bound 3 is excluded, so indexes 0 to 2 each choose one clip.
		int showIndex = Random.Range(0, 3);
		string name = string.Empty;
		switch(showIndex)
		{
			case 0:
				name = "Attack1";
				break;
			case 1:
				name = "Attack2";
				break;
			case 2:
				name = "Skill1";
				break;
		}
		mAnimationSystem.PlayAnimation_Attack(name);
	}
	
	public void Update()
	{
		
	}
	
	public void End()
	{
		mStateMachine.StateEndCallBack(SM_TYPE.SM_Display);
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
