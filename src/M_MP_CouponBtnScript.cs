/*
 * Button whose trigger forwards to UIMain's coupon-button response handler.
 */
using UnityEngine;

public class M_MP_CouponBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.MP_CouponBtnResponse();
    }
}
