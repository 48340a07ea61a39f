/*
 * Holds label and sprite references for an attribute breakdown of base, equip, up-card,
 * equip-ability and final values; nothing here writes them.
 */
using UnityEngine;

public class M_ATL_PanelScript : MonoBehaviour {
	public UILabel ATL_AttributeLabel;
	public UILabel ATL_DescLabel;
	public UILabel ATL_BaseValueLabel;
	public UILabel ATL_EquipValueLabel;
	public UILabel ATL_FinalValueLabel;
	public UILabel ATL_UpCardValueLabel;
	public UILabel ATL_UpCardDescLabel;
	public UILabel ATL_EquipAbilityValueLabel;
	public UISprite ATL_AttributeSpirit;

	void Start () {

	}
	
}
