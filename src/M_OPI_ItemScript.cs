/*
 * Holds the number, description and name labels plus the border and icon sprites for one item row.
 */
using UnityEngine;

public class M_OPI_ItemScript : MonoBehaviour
{
    public UILabel ItemNum;
    public UILabel ItemDesc;
    public UILabel ItemName;
    public UISprite ItemBorder;
    public UISprite ItemIcon;

    // Use this for initialization
    void Start()
    {

    }
}
