// Stand-in for NGUI 2.x's UIPopupList: a drop-down list of choices. The project's version tells
// the index of the item the user picks to newSelectionChange, and can show an item without telling
// (SetItemWithOutEvent); both are written here from their callers.
using System;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public Action<int> newSelectionChange;

	int mIndex;

	// Index of the item shown.
	public int selectedIndex { get { return mIndex; } }

	// Shows the index-th item; newSelectionChange is not told.
	public void SetItemWithOutEvent(int index)
	{
		mIndex = index;
	}

	// The user picks the index-th item (the player program sends this): where it is another item
	// than the one shown, it is shown and newSelectionChange is told.
	public void Select(int index)
	{
		if (index == mIndex) return;
		mIndex = index;
		if (newSelectionChange != null) newSelectionChange(index);
	}
}
