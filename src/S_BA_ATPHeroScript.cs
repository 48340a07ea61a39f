/*
 * Sets the hero icon and puts the two box sprites and the icon on consecutive depths from the
 * given value, so the icon draws on top.
 */
using UnityEngine;

public class S_BA_ATPHeroScript : MonoBehaviour
{
	public UISprite AtpBox1;

	public UISprite AtpBox2;

	public UISprite HeroIcon;

	private void Start()
	{
	}

	public void Init(string iconName, int depth)
	{
		this.HeroIcon.spriteName = iconName;
		this.AtpBox1.depth = depth;
		this.AtpBox2.depth = depth + 1;
		this.HeroIcon.depth = depth + 2;
	}
}
