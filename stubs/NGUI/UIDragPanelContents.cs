// Stand-in for NGUI 2.x's UIDragPanelContents: put on the contents (with a collider) of a
// draggable panel, it passes the user's drag over them on to that panel.
using UnityEngine;

public class UIDragPanelContents : MonoBehaviour
{
	// The panel to scroll; where none is set, the nearest one above this object.
	public UIDraggablePanel draggablePanel;

	// The user drags over the contents by delta (as NGUI's camera sends it).
	void OnDrag(Vector2 delta)
	{
		if (draggablePanel == null) draggablePanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
		if (draggablePanel != null) draggablePanel.MoveRelative(delta);
	}
}
