/*
 * Forwards a click on this add-friend button to UIMain.SF_AddFriendBtnResponse.
 */
using UnityEngine;

public class M_SF_AddFriendBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.SF_AddFriendBtnResponse();
    }
}
