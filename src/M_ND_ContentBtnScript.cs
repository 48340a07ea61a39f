/*
 * Button that passes its assigned type value to UIMain's ND content-button response.
 */
using UnityEngine;

public class M_ND_ContentBtnScript : UIBaseBtnScript {
    public int type = 0;
    public UILabel label;

    protected override void TriggerAction()
    {
        UIMain.instance.ND_ContentBtnResponse(type);
    }
}
