/*
 * Fills one hero-detail popup from one of three inputs and then opens it: an owned card, a bare
 * hero config id (base or fully awakened), or explicit level, awakening and training values with a
 * supplied master property. Each SetHeroViewInfo overload calls PopUp first. It then reads
 * HeroConfig, SkillConfig and PassiveConfig tables and DataProcessing helpers to fill labels, star
 * sprites, skill names and the trade badge, and asks UIMain or UIStage to show the hero model
 * depending on inStage. PopUp registers Close on UIMain's return-button stack and Close removes
 * it, so opens and closes stay paired. The popUpFromNoticeDetailPanel flag lasts across that pair
 * so Close can bring the notice panel back.
 */
using UnityEngine;
using System.Collections.Generic;

public class M_PopUpHeroDetailPanel : MonoBehaviour
{
    [Header("Labels")]
    public UILabel HD_NameLabel;
    public UILabel HD_LevelLabel;
    public UILabel HD_AwakeTimes;
    public UILabel HD_ExpLabel;
    public UILabel HD_AtkLabel;
    public UILabel HD_MigLabel;
    public UILabel HD_HpLabel;
    public UILabel HD_DefLabel;
    public UILabel HD_AgiLabel;
    public UILabel HD_LuckLabel;
    public M_HD_AttributeBtnScript ATKLabelScript;
    public M_HD_AttributeBtnScript DEFLabelScript;
    public M_HD_AttributeBtnScript MIGLabelScript;
    public M_HD_AttributeBtnScript AGILabelScript;
    public M_HD_AttributeBtnScript HPLabelScript;
    public M_HD_AttributeBtnScript LCKLabelScript;

    [Header("Others")]
    public UISprite HD_NameBg;
    public GameObject HD_PropertyCollider;
    public UISprite HD_Trade;
    public UILabel HD_TradeYesLabel;
    public UILabel HD_TradeNoLabel;
    public UILabel HD_TradeWaitLabel;
    public UILabel HD_TradeWaitTimeLabel;
    [Header("特技")]
    public UILabel HD_SkillName1;
    public UILabel HD_SkillName2;
    public UILabel HD_SkillName3;
    public UILabel HD_SkillName4;
    public UILabel HD_SkillName4_BriefDescription;
    [Header("职业/属性")]
    public UISprite elementSprite;
    public UISlider HD_ExpBar;
    public List<UISprite> HD_StarList;

    /// <summary>
    /// When true, model display and Close's restore step go through UIStage instead of UIMain, and
    /// the other-player panel is left alone. It must be set before PopUp or any SetHeroViewInfo
    /// call to take effect.
    /// </summary>
    public bool inStage = false;
    /// <summary>
    /// Set only by SetHeroViewInfoInNoticeDetailPanel and cleared by Close, which reactivates
    /// UIMain.NoticeDetail when it finds the flag set.
    /// </summary>
    public bool popUpFromNoticeDetailPanel = false;




    /// <summary>
    /// Looks up the owned card by its instance id through UIMain, then delegates to the card
    /// overload.
    /// </summary>
    public void SetHeroViewInfo(int instanceID)//对自己
    {
        C_Card card = UIMain.instance.GetCardByInstanceID(instanceID);
        SetHeroViewInfo(card);
    }

    /// <summary>
    /// Shows an owned card: level cap, experience and training come from the card, and the trade
    /// badge is chosen from the card's lock end time.
    /// </summary>
    public void SetHeroViewInfo(C_Card card)
    {
        // PopUp runs first, so the panel and its return-button entry exist before any field is
        // filled.
        PopUp();

        HeroConfig.HERO dict = HeroConfig.HeroDict[card.ItemID];

        HD_NameLabel.text = dict.Name;
        // Awakening is shown as the current count over the star tier's WakeTimes, e.g. 2/5 for a
        // card awakened twice in a tier allowing five.
        HD_AwakeTimes.text = card.AwakeTime + "/" + HeroConfig.HeroStarDict[dict.Star].WakeTimes;
        HD_LevelLabel.text = card.Level + "/" + DataProcessing.CalculateHeroMaxLevel(dict, card);

        // The experience cap is read for the current level from HeroExpDist, so the bar shows
        // progress within this level only.
        int maxExp = HeroConfig.HeroExpDist[card.Level].Exp;
        HD_ExpLabel.text = card.Exp.ToString() + "/" + maxExp;
        // The 1.0f factor forces float division: with Exp 150 and maxExp 600 the bar gets 0.25,
        // where integer division would give 0.
        HD_ExpBar.sliderValue = card.Exp * 1.0f / maxExp;

        PROPERTY_VALUE property_naked_without_train = DataProcessing.CalculateHeroPropertyNakedWithoutTrain(card); //未计算修行和玩家属性
        PROPERTY_VALUE final_property = DataProcessing.GetFinalHeroProperty(card, GameData.instance.MasterProperty); //没有判断死亡状态

        // Each attribute script receives the base value, the card's training amount and the
        // player's master bonus as three separate numbers rather than one summed total.
        ATKLabelScript.SetAttributeValue(property_naked_without_train.ATK, card.ATKTrain,GameData.instance.MasterProperty.ATK);
        DEFLabelScript.SetAttributeValue(property_naked_without_train.DEF, card.DEFTrain,GameData.instance.MasterProperty.DEF);
        MIGLabelScript.SetAttributeValue(property_naked_without_train.MIG, card.MIGTrain,GameData.instance.MasterProperty.MIG);
        AGILabelScript.SetAttributeValue(property_naked_without_train.AGI, card.AGITrain,GameData.instance.MasterProperty.AGI);
        HPLabelScript.SetAttributeValue(property_naked_without_train.HPCOM, card.HPTrain,GameData.instance.MasterProperty.HPCOM);
        // Luck has no attribute script in this overload; the label gets the final computed value
        // directly.
        HD_LuckLabel.text = final_property.LUCK.ToString();

        // Lit stars are re-centred around x = 0 with 40 units between them; for Star 3, slots 0, 1
        // and 2 land at -40, 0 and 40. Unlit slots only switch to the hyaline sprite and keep
        // their previous position.
        for (int i = 0; i < HD_StarList.Count; i++)
        {
            if (i < dict.Star)
            {
                HD_StarList[i].spriteName = "star";
                Vector3 pos = HD_StarList[i].transform.localPosition;
                HD_StarList[i].transform.localPosition = new Vector3(-20 * dict.Star + 40 * i + 20, pos.y, pos.z);
            }
            else
            {
                HD_StarList[i].spriteName = "hyaline";
            }
        }


        // The model goes to the stage UI when the panel was opened inside a stage, otherwise to
        // the main UI.
        if (!inStage)
            UIMain.instance.ShowHeroModel(card.ItemID, 0);
        else
            UIStage.instance.HMO_DisposeShowHeroModel(card.ItemID, 0);


        // The active skill depends on the awakening count, so the same hero can show a different
        // skill after awakening.
        int skill = DataProcessing.GetHeroActiveSkill(dict, card.AwakeTime);
        HD_SkillName1.text = SkillConfig.SkillDict[skill].Name;

        // The second skill line joins the race passive and career passive names with a middle dot.
        HD_SkillName2.text = PassiveConfig.PassiveDescDict[dict.Race].Name + " · " + PassiveConfig.PassiveDescDict[dict.Career].Name;

        // Heroes with a positive Title show that passive's name and brief text. Otherwise line
        // four falls back to script text 32, and the brief line is blanked so text from a
        // previously shown hero does not remain.
        if (dict.Title > 0)
        {
            HD_SkillName4.text = PassiveConfig.PassiveDescDict[dict.Title].Name;
            HD_SkillName4_BriefDescription.text = PassiveConfig.PassiveDescDict[dict.Title].BriefDescription;
        }
        else
        {
            HD_SkillName4.text = ScriptConfig.ScriptDict[32].Description;
            HD_SkillName4_BriefDescription.text = string.Empty;
        }

        elementSprite.spriteName = DataProcessing.GetCardElementName(dict);


        HD_Trade.gameObject.SetActive(true);
        // There are three trade states. A lock that has already ended means tradable (green). A
        // lock of long.MaxValue means never tradable (red). Any other future time shows yellow,
        // with the wait from UIMain.GetTradeWaitTime followed by script text 14.
        if (card.LockEndTime < GameTimeManager.instance.Local_MS)
        {
            HD_Trade.spriteName = "TradeGreen";
            HD_TradeYesLabel.gameObject.SetActive(true);
            HD_TradeNoLabel.gameObject.SetActive(false);
            HD_TradeWaitLabel.gameObject.SetActive(false);
            HD_TradeWaitTimeLabel.gameObject.SetActive(false);
        }
        else if (card.LockEndTime == long.MaxValue)
        {
            HD_Trade.spriteName = "TradeRed";
            HD_TradeYesLabel.gameObject.SetActive(false);
            HD_TradeNoLabel.gameObject.SetActive(true);
            HD_TradeWaitLabel.gameObject.SetActive(false);
            HD_TradeWaitTimeLabel.gameObject.SetActive(false);
        }
        else
        {
            HD_Trade.spriteName = "TradeYellow";
            HD_TradeYesLabel.gameObject.SetActive(false);
            HD_TradeNoLabel.gameObject.SetActive(false);
            HD_TradeWaitLabel.gameObject.SetActive(true);
            HD_TradeWaitTimeLabel.gameObject.SetActive(true);
            HD_TradeWaitTimeLabel.text = UIMain.instance.GetTradeWaitTime(card.LockEndTime) + ScriptConfig.ScriptDict[14].Description;
        }

        // The property collider is active for owned cards; the bare-id overload switches it off.
        HD_PropertyCollider.gameObject.SetActive(true);
    }






    /// <summary>
    /// Hides the notice detail panel and sets the flag before showing the hero, so Close can
    /// restore the notice panel afterwards.
    /// </summary>
    public void SetHeroViewInfoInNoticeDetailPanel(int itemID, bool isFinalAwake)
    {
        popUpFromNoticeDetailPanel = true;
        UIMain.instance.NoticeDetail.SetActive(false);
        SetHeroViewInfo(itemID, isFinalAwake);
    }

    /// <summary>
    /// Shows a hero that belongs to no card. With isFinalAwake false it is level 1 with no
    /// awakening. With it true, the hero has the full WakeTimes of its star tier and the maximum
    /// level for that count.
    /// </summary>
    public void SetHeroViewInfo(int itemID, bool isFinalAwake)//竞技场要用到
    {
        PopUp();

        HeroConfig.HERO dict = HeroConfig.HeroDict[itemID];

        int awakeTime, level, maxExp;

        if (isFinalAwake)
        {
            awakeTime = HeroConfig.HeroStarDict[dict.Star].WakeTimes;
            level = DataProcessing.CalculateHeroMaxLevel(dict, awakeTime);
            maxExp = HeroConfig.HeroExpDist[level].Exp;
        }
        else
        {
            awakeTime = 0;
            level = 1;
            maxExp = 0;
        }

        HD_NameLabel.text = dict.Name;
        HD_AwakeTimes.text = awakeTime + "/" + HeroConfig.HeroStarDict[dict.Star].WakeTimes;
        HD_LevelLabel.text = level + "/" + DataProcessing.CalculateHeroMaxLevel(dict, awakeTime);

        // Here maxExp holds the displayed current experience and exp holds the level's cap. The
        // base case shows 0 over level 1's cap with an empty bar, and the fully awakened case
        // shows the max-level cap over itself, which is a full bar.
        int exp = HeroConfig.HeroExpDist[level].Exp;
        HD_ExpLabel.text = maxExp + "/" + exp;
        HD_ExpBar.sliderValue = maxExp * 1.0f / exp;
        // Stats are written straight to the plain labels with 0 training, without going through
        // the attribute scripts the other overloads use.
        HD_AtkLabel.text = DataProcessing.CalculateHeroATKNaked(dict, level, 0, awakeTime).ToString();
        HD_DefLabel.text = DataProcessing.CalculateHeroDEFNaked(dict, level, 0, awakeTime).ToString();
        HD_AgiLabel.text = DataProcessing.CalculateHeroAGINaked(dict, level, 0, awakeTime).ToString();
        HD_MigLabel.text = DataProcessing.CalculateHeroMIGNaked(dict, level, 0, awakeTime).ToString();
        HD_HpLabel.text = DataProcessing.CalculateHeroHPNaked(dict, level, 0, awakeTime).ToString();
        HD_LuckLabel.text = DataProcessing.CalculateHeroLUCKNaked(dict).ToString();

        for (int i = 0; i < HD_StarList.Count; i++)
        {
            if (i < dict.Star)
            {
                HD_StarList[i].spriteName = "star";
                Vector3 pos = HD_StarList[i].transform.localPosition;
                HD_StarList[i].transform.localPosition = new Vector3(-20 * dict.Star + 40 * i + 20, pos.y, pos.z);
            }
            else
            {
                HD_StarList[i].spriteName = "hyaline";
            }
        }


        if (!inStage)
        {
            Debug.Log("popup in stage:" + itemID);
            UIMain.instance.ShowHeroModel(itemID, 0);
        }
        else
        {
            Debug.Log("popup out of stage:" + itemID);
            UIStage.instance.HMO_DisposeShowHeroModel(itemID, 0);
        }

        // There is no owned card, so the whole trade indicator is hidden, including its sprite.
        // The card overload re-enables HD_Trade itself.
        HD_Trade.gameObject.SetActive(false);
        HD_TradeYesLabel.gameObject.SetActive(false);
        HD_TradeNoLabel.gameObject.SetActive(false);
        HD_TradeWaitLabel.gameObject.SetActive(false);
        HD_TradeWaitTimeLabel.gameObject.SetActive(false);

        // The property collider is off for bare-id views; the card and explicit-value overloads
        // switch it on.
        HD_PropertyCollider.gameObject.SetActive(false);


        // The active skill follows the computed awakening count: none for the base view, full for
        // the awakened view.
        int skill = DataProcessing.GetHeroActiveSkill(dict, awakeTime);
        HD_SkillName1.text = SkillConfig.SkillDict[skill].Name;

        HD_SkillName2.text = PassiveConfig.PassiveDescDict[dict.Race].Name + " · " + PassiveConfig.PassiveDescDict[dict.Career].Name;

        if (dict.Title > 0)
        {
            HD_SkillName4.text = PassiveConfig.PassiveDescDict[dict.Title].Name;
            HD_SkillName4_BriefDescription.text = PassiveConfig.PassiveDescDict[dict.Title].BriefDescription;
        }
        else
        {
            HD_SkillName4.text = ScriptConfig.ScriptDict[32].Description;
            HD_SkillName4_BriefDescription.text = string.Empty;
        }

        elementSprite.spriteName = DataProcessing.GetCardElementName(dict);
    }

    /// <summary>
    /// Shows a hero described by explicit values. Experience is fixed at 0, and the supplied master
    /// property takes the place of GameData's master bonus.
    /// </summary>
    public void SetHeroViewInfo(int itemID, int level, int awakeTime, int HPTrain, int ATKTrain, int DEFTrain, int MIGTrain, int AGITrain,PROPERTY_VALUE finalMasterPropertyValue)//好友副本
    {
        PopUp();

        HeroConfig.HERO dict = HeroConfig.HeroDict[itemID];

        int level_single, awakeTime_single, exp;

        awakeTime_single = awakeTime;
        level_single = level;
        exp = 0;

        HD_NameLabel.text = dict.Name;
        HD_AwakeTimes.text = awakeTime_single + "/" + HeroConfig.HeroStarDict[dict.Star].WakeTimes;
        HD_LevelLabel.text = level_single + "/" + DataProcessing.CalculateHeroMaxLevel(dict, awakeTime_single);

        int exp_max = HeroConfig.HeroExpDist[level_single].Exp;
        HD_ExpLabel.text = exp + "/" + exp_max;
        // exp is 0 here, so the label reads 0 over the level's cap and the bar is empty.
        HD_ExpBar.sliderValue = exp * 1.0f / exp_max;

        // Each stat is computed with its supplied training amount, whereas the bare-id overload
        // passes 0.
        PROPERTY_VALUE property_without_train = new PROPERTY_VALUE();
        property_without_train.ATK = DataProcessing.CalculateHeroATKNaked(dict, level_single, ATKTrain, awakeTime_single);
        property_without_train.DEF = DataProcessing.CalculateHeroDEFNaked(dict, level_single, DEFTrain, awakeTime_single);
        property_without_train.AGI = DataProcessing.CalculateHeroAGINaked(dict, level_single, AGITrain, awakeTime_single);
        property_without_train.MIG = DataProcessing.CalculateHeroMIGNaked(dict, level_single, MIGTrain, awakeTime_single);
        property_without_train.HPCOM = DataProcessing.CalculateHeroHPNaked(dict, level_single, HPTrain, awakeTime_single);
        property_without_train.LUCK = 0;

        ATKLabelScript.SetAttributeValue(property_without_train.ATK, ATKTrain, finalMasterPropertyValue.ATK);
        DEFLabelScript.SetAttributeValue(property_without_train.DEF, DEFTrain, finalMasterPropertyValue.DEF);
        AGILabelScript.SetAttributeValue(property_without_train.AGI, AGITrain, finalMasterPropertyValue.AGI);
        MIGLabelScript.SetAttributeValue(property_without_train.MIG, MIGTrain, finalMasterPropertyValue.MIG);
        HPLabelScript.SetAttributeValue(property_without_train.HPCOM, HPTrain, finalMasterPropertyValue.HPCOM);
        // Luck goes through its attribute script in this view, with every value set to 0.
        LCKLabelScript.SetAttributeValue(0, 0, 0);

        for (int i = 0; i < HD_StarList.Count; i++)
        {
            if (i < dict.Star)
            {
                HD_StarList[i].spriteName = "star";
                Vector3 pos = HD_StarList[i].transform.localPosition;
                HD_StarList[i].transform.localPosition = new Vector3(-20 * dict.Star + 40 * i + 20, pos.y, pos.z);
            }
            else
            {
                HD_StarList[i].spriteName = "hyaline";
            }
        }


        if (!inStage)
        {
            Debug.Log("popup in stage:" + itemID);
            UIMain.instance.ShowHeroModel(itemID, 0);
        }
        else
        {
            Debug.Log("popup out of stage:" + itemID);
            UIStage.instance.HMO_DisposeShowHeroModel(itemID, 0);
        }

        // With no card there is no lock time, so the whole trade indicator is hidden, as in the
        // bare-id overload.
        HD_Trade.gameObject.SetActive(false);
        HD_TradeYesLabel.gameObject.SetActive(false);
        HD_TradeNoLabel.gameObject.SetActive(false);
        HD_TradeWaitLabel.gameObject.SetActive(false);
        HD_TradeWaitTimeLabel.gameObject.SetActive(false);

        // Unlike the bare-id overload, this view keeps the property collider active.
        HD_PropertyCollider.gameObject.SetActive(true);


        int skill = DataProcessing.GetHeroActiveSkill(dict, awakeTime_single);
        HD_SkillName1.text = SkillConfig.SkillDict[skill].Name;

        HD_SkillName2.text = PassiveConfig.PassiveDescDict[dict.Race].Name + " · " + PassiveConfig.PassiveDescDict[dict.Career].Name;

        if (dict.Title > 0)
        {
            HD_SkillName4.text = PassiveConfig.PassiveDescDict[dict.Title].Name;
            HD_SkillName4_BriefDescription.text = PassiveConfig.PassiveDescDict[dict.Title].BriefDescription;
        }
        else
        {
            HD_SkillName4.text = ScriptConfig.ScriptDict[32].Description;
            HD_SkillName4_BriefDescription.text = string.Empty;
        }

        elementSprite.spriteName = DataProcessing.GetCardElementName(dict);
    }

    /// <summary>
    /// Opens the panel and pushes Close onto UIMain's return-button action stack, so the back
    /// action closes this popup. Outside a stage it also hides the other-player detail panel.
    /// </summary>
    public void PopUp()
    {
        this.gameObject.SetActive(true);
        UIMain.instance.PushFirstOfAllReturnBtnAction(Close);
        if (!inStage)
            UIMain.instance.otherPlayerDetailPanel.HideWhenEnterHeroDetail();
    }

    /// <summary>
    /// Reverses PopUp. It deactivates the panel, removes the return-button entry and pops the model
    /// info. It then restores either the other-player panel or, inside a stage, the master model
    /// built from UIStage's OP_ player, armour, equip and gender fields. Last, it brings back the
    /// notice panel if this popup was opened from it.
    /// </summary>
    public void Close()
    {
        this.gameObject.SetActive(false);
        // The entry pushed by PopUp is removed without being invoked, so each push stays matched
        // by exactly one pop.
        UIMain.instance.PopFirstOfAllReturnBtnActionAndNotExecute();
        UIMain.instance.PopModelInfo();
        if (!inStage)
            UIMain.instance.otherPlayerDetailPanel.ShowWhenExitHeroDetail();
        else
            UIStage.instance.HMO_DisposeShowMasterModel(UIStage.instance.OP_playerID, UIStage.instance.OP_armourID, UIStage.instance.OP_equipID, UIStage.instance.OP_isMale);
        if (popUpFromNoticeDetailPanel)
        {
            popUpFromNoticeDetailPanel = false;
            UIMain.instance.NoticeDetail.SetActive(true);
        }
        Debug.Log("hero close");
    }

    /// <summary>
    /// Appends the bracketed terms found in a passive's description to targetLabel, two terms per
    /// line.
    /// </summary>
    public void AppendPassiveSkillNameLabel(UILabel targetLabel, int heroTitle)
    {
        PassiveConfig.PASSIVE_DESC dict = PassiveConfig.PassiveDescDict[heroTitle];
        List<string> passiveMark = new List<string>();

        string str = string.Empty;
        bool isMark = false;
        // Collects each 【…】 segment together with its brackets. A 】 with no open mark is ignored,
        // a second 【 before a close restarts the segment, and a segment still open at the end is
        // dropped.
        for (int i = 0; i < dict.Description.Length; i++)
        {
            if (dict.Description[i] == '【')
            {
                isMark = true;
                str = string.Empty;
                str += dict.Description[i];
            }
            else if (dict.Description[i] == '】')
            {
                if (isMark)
                {
                    isMark = false;
                    str += dict.Description[i];

                    passiveMark.Add(str);
                }
            }
            else
            {
                if (isMark)
                {
                    str += dict.Description[i];
                }
            }
        }
        // The first term gets an extra blank line in front. Even-index terms start a new line and
        // odd-index terms join the line before them. For terms A, B and C the label gains newline,
        // newline, A, B, newline, C; with no terms the label is unchanged.
        for (int i = 0; i < passiveMark.Count; i++)
        {
            if (i == 0)
            {
                targetLabel.text += '\n';
            }
            if (i % 2 == 0)
            {
                targetLabel.text = targetLabel.text + '\n' + passiveMark[i];
            }
            else
            {
                targetLabel.text += passiveMark[i];
            }
        }
    }
}
