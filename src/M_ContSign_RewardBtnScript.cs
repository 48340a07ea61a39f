/// <summary>
/// Reward slot whose press depends on UIMain. If UIMain reports that the reward can be claimed in
/// advance, the press claims it through ContSign_RewardBtnResponse. Otherwise it opens a detail
/// view picked by type: hero details for a card, the item panel for an item, equipment details for
/// equipment, each using itemID. Any other type, including the default Null, does nothing.
/// </summary>
public class M_ContSign_RewardBtnScript : UIBaseBtnScript
{
    /// <summary>
    /// UI组件
    /// </summary>
	public UISprite RewardHeroBorder;
    public UISprite RewardHeroIcon;
    public UISprite RewardItemBorder;
    public UISprite RewardItemIcon;
    public UILabel RewardItemNumLabel;
    public UISprite RewardGotten;
    public UISprite RewardSelected;
    /// <summary>
    /// 显示的类型
    /// </summary>
    public UIGeneralItem.UIGeneralItemType type = UIGeneralItem.UIGeneralItemType.Null;
    /// <summary>
    /// 物品ID
    /// </summary>
    public int itemID;

    protected override void TriggerAction()
    {
        if (UIMain.instance.CheckContSignCanClaimRewardInAdvance())
        {
            UIMain.instance.ContSign_RewardBtnResponse();
        }
        else
        {
            if (type == UIGeneralItem.UIGeneralItemType.Card)
            {
                // UIMain's hero-detail ID and open reason are set before the panel is filled with
                // this card's info.
                UIMain.instance.HD_ID = itemID;
                UIMain.instance.HD_OpenReason = UIMain.HD_OPEN_REASON.HeroIllustrated;
                UIMain.instance.popUpHeroDetailPanel.SetHeroViewInfo(itemID, true);
            }
            else if (type == UIGeneralItem.UIGeneralItemType.Item)
            {
                UIMain.instance.ID_OpenPanel(itemID);
            }
            else if (type == UIGeneralItem.UIGeneralItemType.Equipmelnt)
            {
                UIMain.instance.EnterEquipDetailPanel(UIMain.ED_OPEN_REASON.EquipIllustrated, itemID);
            }
        }
    }
}
