// Stand-in for NGUI 2.x's UILabel: holds its text, font and effect; prints nothing, but measures
// its text as a font of the label's size would (see relativeSize).
using System.Text.RegularExpressions;
using UnityEngine;

public class UILabel : UIWidget
{
	[SerializeField] UIFont mFont;
	[SerializeField] string mText = "";

	// Offset of the shadow or outline, in pixels.
	public Vector2 effectDistance = Vector2.one;

	public string text { get { return mText; } set { mText = value ?? ""; } }

	// The font asset is art that is not here: a label without one gets a blank font, kept on a
	// child object named "font".
	public UIFont font
	{
		get
		{
			if (mFont == null)
			{
				GameObject go = new GameObject("font");
				go.transform.parent = transform;
				mFont = go.AddComponent<UIFont>();
			}
			return mFont;
		}
		set { mFont = value; }
	}

	// Printed size in units of the font size (the label's scale): one per line high; a character
	// is one wide, or half where it is ASCII. Colour codes ("[ff0000]", "[-]") print nothing.
	public override Vector2 relativeSize
	{
		get
		{
			string s = Regex.Replace(mText, @"\[([0-9a-fA-F]{6}|-)\]", "");
			float width = 0f, line = 0f;
			int lines = 1;
			foreach (char ch in s)
			{
				if (ch == '\n') { lines++; line = 0f; continue; }
				if (ch == '\r') continue;
				line += ch < 0x80 ? 0.5f : 1f;
				if (line > width) width = line;
			}
			return new Vector2(width, lines);
		}
	}

	// Space around the printed text, in the same units (left, top, right, bottom): a label
	// prints from edge to edge, so there is none.
	public Vector4 relativePadding { get { return new Vector4(0f, 0f, 0f, 0f); } }
}
