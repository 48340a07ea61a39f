/*
 * When triggered, forwards the preset type, Id and isMultiBuy flag to UIMain.SD_BuyBtnResponse.
 */
using UnityEngine;

public class M_SD_BuyBtnScript : UIBaseBtnScript
{
    public int type;
    public int Id;
    public bool isMultiBuy;

    protected override void TriggerAction()
    {
        UIMain.instance.SD_BuyBtnResponse(type, Id, isMultiBuy);
    }
}
