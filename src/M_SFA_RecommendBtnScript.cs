/*
 * Shows one recommended-player entry. Init fills the labels and icons from a C_BriefPlayer and
 * stores the player's ID, and a click on the entry sends that ID to
 * UIMain.SFA_RecommendBtnResponse. The nested send button gets the same ID, so a request sent from
 * it targets this player.
 */
using UnityEngine;
using System.Collections.Generic;

public class M_SFA_RecommendBtnScript : UIBaseBtnScript
{
    public int ID;
    public UILabel PlayerName;
    public UILabel PlayerLevel;
    public UILabel Online;
    public UISprite MaleIcon;
    public UISprite HeroIcon;
    public UISprite HeroBorder;
    public List<UISprite> HonourList;
    public M_SFA_SendReqBtnScript SendBtn;


    protected override void TriggerAction()
    {
        UIMain.instance.SFA_RecommendBtnResponse(ID);
    }


    /// <summary>
    /// HonourList must hold at least as many sprites as bp.Honours has entries, because each index
    /// is read directly.
    /// </summary>
    public void Init(C_BriefPlayer bp)
    {
        ID = bp.ID;
        PlayerName.text = bp.Name;
        PlayerLevel.text = bp.Level.ToString();

        MaleIcon.spriteName = bp.IsMale ? "MaleIcon" : "FemaleIcon";

        HeroIcon.spriteName = DataProcessing.GetCardIcon(bp.Icon);
        HeroBorder.spriteName = DataProcessing.GetCardBorderName(bp.Icon);

        // Gives the send-request button this player's ID so its click acts on this entry.
        SendBtn.decideId = bp.ID;
        // The status line shows recommendation-reason text rather than online state.
        Online.text = GetRecommendText(bp.RecommendType);

        for (int i = 0; i < bp.Honours.Count; ++i)
        {
            UISprite honourIcon = HonourList[i];
            int honourID = bp.Honours[i];

            // A zero honour ID hides its slot. A non-zero ID sets the sprite to "Honour" plus the
            // ID and resizes it to its native size, so honour 3 uses "Honour3".
            if (0 == honourID)
            {
                honourIcon.gameObject.SetActive(false);
            }
            else
            {
                honourIcon.spriteName = "Honour" + honourID;
                honourIcon.MakePixelPerfect();
            }
        }
    }

    /// <summary>
    /// Maps each recommendation type to configured text 179, 180 or 181; any other value gives an
    /// empty line.
    /// </summary>
    string GetRecommendText(RECOMMEND_TYPE type)
    {
        switch (type)
        {
            case RECOMMEND_TYPE.Level_Close:
                return ScriptConfig.GetText(179);
            case RECOMMEND_TYPE.Recharge_Close:
                return ScriptConfig.GetText(180);
            case RECOMMEND_TYPE.Active:
                return ScriptConfig.GetText(181);
            default:
                return string.Empty;
        }
    }
}
