// Stand-in for NGUI 2.x's UIDraggablePanel: a clipped panel whose contents the user scrolls by
// dragging. Scrolling moves the panel and its clip area the opposite way, so the area stays
// where it is on screen and the contents move under it. DragPanelReset and SetPosition are the
// project's own additions to the class, written here from their callers.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
	public enum DragEffect { None, Momentum, MomentumAndSpring }

	public DragEffect dragEffect = DragEffect.MomentumAndSpring;

	// When set, the panel scrolls back to its start (DragPanelReset) at the end of the frame.
	public bool repositionClipping;

	UIPanel mPanel;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null)
			{
				mPanel = GetComponent<UIPanel>();
				if (mPanel == null) mPanel = gameObject.AddComponent<UIPanel>();
			}
			return mPanel;
		}
	}

	// Scrolls the contents by this many units.
	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		Vector4 cr = panel.clipRange;
		cr.x -= relative.x;
		cr.y -= relative.y;
		panel.clipRange = cr;
	}

	// Scrolls back to the start, where the clip area is centred on the panel as laid out: every
	// scroll since is undone.
	public void DragPanelReset()
	{
		Vector4 cr = panel.clipRange;
		MoveRelative(new Vector3(cr.x, cr.y, 0f));
	}

	// Puts the panel at (x, y) and the centre of its clip area at (clipX, clipY).
	public void SetPosition(float x, float y, float clipX, float clipY)
	{
		transform.localPosition = new Vector3(x, y, transform.localPosition.z);
		Vector4 cr = panel.clipRange;
		cr.x = clipX;
		cr.y = clipY;
		panel.clipRange = cr;
	}

	void LateUpdate()
	{
		if (repositionClipping)
		{
			repositionClipping = false;
			DragPanelReset();
		}
	}
}
