/*
 * Holds inspector references for a stall panel: the provided hero's name, level, awakening and
 * sprites; a required-hero area and a required-diamond area with their labels; and the stall name.
 * It has no logic of its own, since Start is empty, so other code fills in and toggles these
 * fields.
 */
using UnityEngine;

public class M_StallAO_PanelScript : MonoBehaviour
{
	public UILabel ProvideName;
	
	public UILabel ProvideLevel;
	
	public UILabel ProvideAwake;
	
	public UISprite ProvideHeroBorder;
	
	public UISprite ProvideHeroIcon;
	
	public GameObject RequireHeroArea;
	
	public UILabel RequireName;
	
	public UILabel RequireLevel;
	
	public UILabel RequireAwake;
	
	public UISprite RequireHeroBorder;
	
	public UISprite RequireHeroIcon;
	
	public UISprite AwakeSpirit;

    public UISprite LevelSpirit;

	public GameObject RequireDiamondArea;
	
	public UILabel RequireDiamondDesc;
	
	public UILabel RequireItemNumLabel;
	
	public UILabel RequireDiamondLeftLabel;
	
	public UILabel StallNameLabel;
	
	void Start()
	{
	}
	
}
