using UnityEngine;

/// <summary>
/// Tweens the object's local scale.
/// </summary>
public class UIBaseTweenScale : UIBaseTween
{
	protected override void ApplyValue(Vector3 value)
	{
		transform.localScale = value;
	}
}
