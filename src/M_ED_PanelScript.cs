/*
 * Holds inspector references for an equipment detail panel: name, level, six stat labels, a
 * description, an icon, an equipped sprite, and arrays of ability objects, labels and icons. The
 * class itself contains no logic.
 */
using UnityEngine;
 
public class M_ED_PanelScript : MonoBehaviour
{

    public UILabel ED_NameLabel;
    public UILabel ED_LevelLabel;
    public UILabel ED_AgiLabel;
    public UILabel ED_AtkLabel;
    public UILabel ED_ComLabel;
    public UILabel ED_DefLabel;
    public UILabel ED_LuckLabel;
    public UILabel ED_MigLabel;
    public UILabel ED_DescLabel;

    public UISprite ED_Icon;

    public UISprite ED_Equiped;

    public GameObject[] ED_Ability;
    public UILabel[] ED_AbilityDesc;
    public UILabel[] ED_AbilityLevel;
    public UILabel[] ED_AbilityValue;
    public UISprite[] ED_AbilityIcon;
    void Start()
    {
    }

}
