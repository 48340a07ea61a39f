// Stand-in for NGUI 2.x's UISprite: holds the atlas and sprite name; draws nothing.
using UnityEngine;

public class UISprite : UIWidget
{
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName = "";

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }

	public string spriteName { get { return mSpriteName; } set { mSpriteName = value ?? ""; } }

	// The atlas's entry for spriteName: null without an atlas or where the atlas lacks it.
	public UIAtlas.Sprite GetAtlasSprite()
	{
		return mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null;
	}

	// Recomputes the texture coordinates from the atlas: nothing is drawn here.
	public void UpdateUVs(bool force) { }

	// Scales the sprite to its pixel size in the atlas (a sprite without one keeps its scale).
	public override void MakePixelPerfect()
	{
		UIAtlas.Sprite sp = GetAtlasSprite();
		if (sp != null && sp.outer.width > 0f && sp.outer.height > 0f)
			transform.localScale = new Vector3(sp.outer.width, sp.outer.height, 1f);
	}
}
