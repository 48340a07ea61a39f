/*
 * Holds the title and content labels and the border and title-background sprites for one text
 * entry.
 */
using UnityEngine;

public class M_ND_TextItemScript : MonoBehaviour
{
    public UILabel ND_TitleLabel;
    public UILabel ND_ContentLabel;
    public UISprite ND_Border;
    public UISprite ND_TitleBg;

    // Use this for initialization
    void Start()
    {

    }
}
