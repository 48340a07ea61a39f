using UnityEngine;
using System;

/// <summary>
/// Moves one Vector3 of its object (position or scale, chosen by the subclass) from a start to an
/// end value over a number of seconds, one step per frame. At the end it calls TriggerAction,
/// then the one-shot triggerActionWhenFinished if one was set.
/// </summary>
public class UIBaseTween : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseIn,
		EaseOut,
		BounceIn,
	}

	/// <summary>
	/// True while a tween runs. Setting it false stops the tween where it is, with no callback.
	/// </summary>
	public bool InTween;

	/// <summary>
	/// Runs once, after TriggerAction, when the current tween ends, and is then cleared.
	/// </summary>
	public Action triggerActionWhenFinished;

	private Vector3 mFrom;
	private Vector3 mTo;
	private float mDuration;
	private float mTime;
	private Method mMethod;

	public void Begin(Vector3 from, Vector3 to, float duration)
	{
		Begin(from, to, duration, Method.Linear);
	}

	/// <summary>
	/// Restarts from the start value even if a tween is running; the start value shows at once.
	/// It also enables the component, which some callers keep disabled until the first move.
	/// </summary>
	public void Begin(Vector3 from, Vector3 to, float duration, Method method)
	{
		mFrom = from;
		mTo = to;
		mDuration = duration;
		mMethod = method;
		mTime = 0;
		InTween = true;
		enabled = true;
		ApplyValue(from);
	}

	protected void Update()
	{
		if (!InTween)
			return;

		mTime += Time.deltaTime;
		float factor = mDuration > 0 ? Mathf.Clamp01(mTime / mDuration) : 1f;
		ApplyValue(Vector3.Lerp(mFrom, mTo, Ease(factor)));
		if (factor < 1f)
			return;

		InTween = false;
		TriggerAction();
		// Cleared before the call, so an action that starts a new tween may set a new one.
		if (triggerActionWhenFinished != null)
		{
			Action action = triggerActionWhenFinished;
			triggerActionWhenFinished = null;
			action();
		}
	}

	private float Ease(float t)
	{
		switch (mMethod)
		{
			case Method.EaseIn:
				return 1f - Mathf.Cos(t * Mathf.PI * 0.5f);
			case Method.EaseOut:
				return Mathf.Sin(t * Mathf.PI * 0.5f);
			case Method.BounceIn:
				return Bounce(t);
			default:
				return t;
		}
	}

	/// <summary>
	/// Reaches the end value early and bounces back to it three times with shrinking hops.
	/// </summary>
	private static float Bounce(float t)
	{
		const float k = 7.5625f;
		if (t < 1f / 2.75f)
			return k * t * t;
		if (t < 2f / 2.75f)
		{
			t -= 1.5f / 2.75f;
			return k * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f)
		{
			t -= 2.25f / 2.75f;
			return k * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return k * t * t + 0.984375f;
	}

	protected virtual void ApplyValue(Vector3 value)
	{
	}

	/// <summary>
	/// Called when a tween ends; the subclasses pass this on to their screen.
	/// </summary>
	protected virtual void TriggerAction()
	{
	}
}
