/*
 * Button whose press calls UIMain.ES_ExploreBtnResponse with no arguments.
 */
using UnityEngine;

public class M_ES_ExploreBtnScript : UIBaseBtnScript
{

    protected override void TriggerAction()
    {
        UIMain.instance.ES_ExploreBtnResponse();
    }
}
