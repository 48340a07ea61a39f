/*
 * Holds inspector references for the stall detail panel: the provide area, the hero and diamond
 * require areas with their labels and sprites, and the stall name. It has no logic of its own,
 * since Start is empty, so other code fills these fields.
 */
using UnityEngine;

public class M_StallDetail_PanelScript : MonoBehaviour
{
	public GameObject StallProvideArea;
	
	public UILabel ProvideName;
	
	public UILabel ProvideLevel;

	public UILabel ProvideAwake;
	
	public UISprite ProvideHeroBorder;
	
	public UISprite ProvideHeroIcon;
	
	public UISprite ProvideAdd;

	public GameObject StallHeroArea;
	
	public UILabel RequireHeroNameLabel;
	
	public UISprite RequireHeroBorder;
	
	public UISprite RequireHeroIcon;
	
	public UISprite RequireAdd;

	public GameObject StallDiamondArea;
	
	public UILabel RequireItemNumLabel;
	
	public UILabel StallNameLabel;
	
	void Start()
	{
	}
	
}
