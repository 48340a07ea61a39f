// Stand-in for NGUI 2.x's UIWidget, the base of the drawn widgets (UILabel, UISprite, UITexture):
// holds color, alpha, pivot and depth; draws nothing.
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	[SerializeField] Color mColor = Color.white;
	[SerializeField] Pivot mPivot = Pivot.Center;
	[SerializeField] int mDepth;

	public Color color { get { return mColor; } set { mColor = value; } }

	public float alpha
	{
		get { return mColor.a; }
		set { Color c = mColor; c.a = value; mColor = c; }
	}

	public Pivot pivot { get { return mPivot; } set { mPivot = value; } }

	public int depth { get { return mDepth; } set { mDepth = value; } }

	// Size in the widget's own units: multiplied by the local scale it gives pixels.
	public virtual Vector2 relativeSize { get { return Vector2.one; } }

	// Scales the widget to its source's pixel size; a widget without one keeps its scale.
	public virtual void MakePixelPerfect() { }
}
