// Stand-in for NGUI 2.x's UIPanel: holds the alpha of its widgets and its clip area; draws nothing.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	[SerializeField] float mAlpha = 1f;
	[SerializeField] Vector4 mClipRange;

	public float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	// The clip area: centre x, y (in the panel's units) and width, height.
	public Vector4 clipRange { get { return mClipRange; } set { mClipRange = value; } }
}
