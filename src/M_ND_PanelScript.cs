/*
 * Holds lists of panels, content parents, check buttons with their background sprites and labels,
 * and two integer lists. It has no behaviour of its own.
 */
using UnityEngine;
using System.Collections.Generic;
public class M_ND_PanelScript : MonoBehaviour {
    public List<GameObject> Panel;
    public List<GameObject> PanelContentParent;
    public List<GameObject> CheckBtn;
    public List<UISprite> CheckBtnBg;
    public List<UILabel> CheckBtnLabel;
	public List<int> heroItem1List;
	public List<int> heroItem2List;
	// Use this for initialization
	void Start () {
	
	}
}
