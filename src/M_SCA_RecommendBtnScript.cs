/*
 * Builds a recommended-player row. Init copies a brief player record into labels and icons and
 * stores the player id, so the row and its send-request button both target that same player.
 */
using UnityEngine;

public class M_SCA_RecommendBtnScript : UIBaseBtnScript
{
    int ID;

    public UILabel PlayerName;
    public UILabel PlayerLevel;
    public UILabel Online;
    public UISprite MaleIcon;
    public UISprite HeroIcon;
    public UISprite HeroBorder;
    public UILabel Rank;
    public UILabel Score;
    public M_SCA_SendReqBtnScript SendBtn;

    protected override void TriggerAction()
    {
        UIMain.instance.SCA_RecommendBtnResponse(ID);
    }

    public void Init(C_BriefPlayer bp)
    {
        ID = bp.ID;
        PlayerName.text = bp.Name;
        PlayerLevel.text = bp.Level.ToString();
        Online.text = GetRecommendText(bp.RecommendType);
        MaleIcon.spriteName = bp.IsMale ? "MaleIcon" : "FemaleIcon";
        HeroIcon.spriteName = DataProcessing.GetCardIcon(bp.Icon);
        HeroBorder.spriteName = DataProcessing.GetCardBorderName(bp.Icon);
        Rank.text = bp.ComradeRank.ToString();
        Score.text = bp.ComradeScore.ToString();
        // The child send button keeps its own copy of the id because it calls a different UIMain
        // handler than the row does.
        SendBtn.decideId = bp.ID;
    }

    /// <summary>
    /// Maps the recommendation reason to script text 179, 180 or 181; any other value gives an
    /// empty label.
    /// </summary>
    private string GetRecommendText(RECOMMEND_TYPE type)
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
