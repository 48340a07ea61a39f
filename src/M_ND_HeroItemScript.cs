/*
 * Holds assigned references for one hero entry: star sprites, title and name labels, labels named
 * ATK through LUK, skill labels and buttons, an element sprite, and a texture with two materials
 * for its model. Start is empty, so other code fills these fields.
 */
using UnityEngine;
using System.Collections.Generic;
public class M_ND_HeroItemScript : MonoBehaviour {
    public List<UISprite> ND_StarList;
    public UILabel ND_TitleLabel;
    public UILabel ND_HeroNameLabel;
    public UILabel ND_ATKLabel;
    public UILabel ND_DEFLabel;
    public UILabel ND_AGILabel;
    public UILabel ND_MIGLabel;
    public UILabel ND_HPLabel;
    public UILabel ND_LUKLabel;
    public UILabel ND_Skill1Label;
    public UILabel ND_Skill2Label;
    public UILabel ND_Skill4Label;
    public UILabel ND_Skill4BriefDescriptionLabel;
    public UISprite elementSprite;
    public List<GameObject> ND_SkillBtns;
    public UITexture ND_ModelTexture;
    public Material modelMaterial1;
    public Material modelMaterial2;

	// Use this for initialization
	void Start () {
	
	}
}
