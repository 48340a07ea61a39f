// Stand-in for NGUI 2.x's UITweener, the base of the tweens: while enabled it moves its value
// from the start to the end over duration seconds of frames (linearly, once), then calls
// onFinished and switches itself off.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public delegate void OnFinished(UITweener tween);

	public OnFinished onFinished;
	public float duration = 1f;

	float mFactor;

	void Update()
	{
		mFactor += duration > 0f ? Time.deltaTime / duration : 1f;
		if (mFactor < 1f)
		{
			Sample(mFactor);
			return;
		}
		mFactor = 1f;
		Sample(1f);
		if (onFinished != null) onFinished(this);
		// A callback that restarted the tween (Reset) keeps it running.
		if (mFactor == 1f) enabled = false;
	}

	// Back to the start value; enabled, the tween plays again from there.
	public void Reset()
	{
		mFactor = 0f;
		Sample(0f);
	}

	// Sets the value for a factor from 0 (start) to 1 (end).
	protected abstract void Sample(float factor);

	// The object's tween of type T (added if it has none), set to play from the start over
	// duration seconds, with no callback.
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.duration = duration;
		comp.mFactor = 0f;
		comp.onFinished = null;
		comp.enabled = true;
		return comp;
	}
}
