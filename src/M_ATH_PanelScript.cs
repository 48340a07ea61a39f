/*
 * Holds label and sprite references for an attribute breakdown of base, train, leader and final
 * values; nothing here writes them.
 */
using UnityEngine;

public class M_ATH_PanelScript : MonoBehaviour {
	public UILabel ATH_AttributeLabel;
	public UILabel ATH_DescLabel;
	public UILabel ATH_BaseValueLabel;
	public UILabel ATH_TrainValueLabel;
	public UILabel ATH_LeaderValueLabel;
	public UILabel ATH_FinalValueLabel;
	public UISprite ATH_AttributeSpirit;

	void Start () {
	
	}
	

}
