using UnityEngine;

/// <summary>
/// Tweens the object's local position.
/// </summary>
public class UIBaseTweenPos : UIBaseTween
{
	protected override void ApplyValue(Vector3 value)
	{
		transform.localPosition = value;
	}
}
