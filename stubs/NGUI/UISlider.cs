// Stand-in for NGUI 2.x's UISlider: a bar showing a value from 0 to 1; holds the value.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	[SerializeField] float rawValue = 1f;

	public float sliderValue { get { return rawValue; } set { rawValue = Mathf.Clamp01(value); } }
}
