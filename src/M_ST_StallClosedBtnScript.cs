/*
 * A locked stall slot. Init keeps the ID and shows text 104 filled with the opening level, and a
 * click passes that ID on.
 */
using UnityEngine;

public class M_ST_StallClosedBtnScript : UIBaseBtnScript
{
	public UILabel Tips;
	
	int mStallID;
	
	protected override void TriggerAction()
	{
		UIMain.instance.ST_StallBtnClosedResponse(mStallID);
	}
	
	public void Init(int stallID, int openLevel)
	{
		mStallID = stallID;
		Tips.text = ScriptConfig.GetText (104, openLevel.ToString ());
	}
	
}
