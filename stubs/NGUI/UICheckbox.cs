// Stand-in for NGUI 2.x's UICheckbox: a box the user ticks or clears by clicking it. It starts
// clear; the callers read isChecked.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
	public bool isChecked;

	void OnClick()
	{
		if (enabled) isChecked = !isChecked;
	}
}
