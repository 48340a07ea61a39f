// Stand-in for NGUI 2.x's UIFont: the font asset of labels. The font itself is art that is not
// here: a UIFont without one answers a blank dynamic font.
using UnityEngine;

public class UIFont : MonoBehaviour
{
	[SerializeField] Font mDynamicFont;

	public Font dynamicFont
	{
		get
		{
			if (mDynamicFont == null) mDynamicFont = new Font { name = name };
			return mDynamicFont;
		}
		set { mDynamicFont = value; }
	}
}
