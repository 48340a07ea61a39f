// Stand-in for NGUI 2.x's TweenRotation: tweens the local rotation from the Euler angles `from`
// to `to` (the shorter way round).
using UnityEngine;

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float factor)
	{
		transform.localRotation = Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor);
	}
}
