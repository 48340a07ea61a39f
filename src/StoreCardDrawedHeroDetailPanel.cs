/*
 * Fills a hero detail panel for a card as it would be when newly obtained: level 1, no awakening,
 * and stats computed from its HeroConfig entry through DataProcessing. SetInfo sets every label,
 * the star row, the skill names and the element sprite. SetStarOnly repeats only the star logic
 * for a given count.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreCardDrawedHeroDetailPanel : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel awakeTimesLabel;

    public UILabel atkLabel;
    public UILabel magLabel;
    public UILabel defLabel;
    public UILabel agiLabel;
    public UILabel hpLabel;
    public UILabel lucLabel;

    public UILabel skillNameLabel1;
    public UILabel skillNameLabel2;
    public UILabel skillNameLabel4;
    public UILabel SkillName4_BriefDescription;

    public UISprite elementSprite;
    public List<UISprite> starList;

    /// <summary>
    /// 根据卡牌ID设置界面显示
    /// </summary>
    /// <param name="itemID">卡牌ID</param>
    public void SetInfo(int itemID)
    {
        HeroConfig.HERO hero = HeroConfig.HeroDict[itemID];
        // Fixed starting values. The level is shown as 1 out of the maximum for zero awakenings,
        // and the awake count as 0 out of the limit for the hero's star rank.
        int wakeTimes = 0;
        int level = 1;
        int exp = 0;

        nameLabel.text = hero.Name;
        levelLabel.text = level + "/" + DataProcessing.CalculateHeroMaxLevel(hero, wakeTimes);
        awakeTimesLabel.text = wakeTimes + "/" + HeroConfig.HeroStarDict[hero.Star].WakeTimes;
        atkLabel.text = DataProcessing.CalculateHeroATKNaked(hero, level, 0, wakeTimes).ToString();
        defLabel.text = DataProcessing.CalculateHeroDEFNaked(hero, level, 0, wakeTimes).ToString();
        agiLabel.text = DataProcessing.CalculateHeroAGINaked(hero, level, 0, wakeTimes).ToString();
        magLabel.text = DataProcessing.CalculateHeroMIGNaked(hero, level, 0, wakeTimes).ToString();
        hpLabel.text = DataProcessing.CalculateHeroHPNaked(hero, level, 0, wakeTimes).ToString();
        lucLabel.text = DataProcessing.CalculateHeroLUCKNaked(hero).ToString();

        // Stars below the hero's star count get the filled sprite, and the rest up to index 6 get
        // the transparent one. Index 0 is skipped by both loops, so its sprite stays as the scene
        // set it.
        for (int i = 0; i < hero.Star; i++)
        {
            if (i < starList.Count && i > 0)
            {
                starList[i].spriteName = "star";
            }
        }

        for (int i = hero.Star; i < 7; i++)
        {
            if (i < starList.Count && i > 0)
            {
                starList[i].spriteName = "hyaline";
            }
        }

        // Spaces the stars 40 units apart starting at (Star - 1) * -20, which centres the first
        // Star stars on x = 0. For 3 stars, basicX is -40 and they sit at -40, 0 and 40.
        int basicX = ((int)(hero.Star) - 1) * (-20);

        for (int i = 0; i != starList.Count; ++i)
        {
            Vector3 localPos = starList[i].transform.localPosition;
            starList[i].transform.localPosition = new Vector3(basicX + 40 * i, localPos.y, localPos.z);
        }

        int activeID = DataProcessing.GetHeroActiveSkill(hero, wakeTimes);

        skillNameLabel1.text = SkillConfig.SkillDict[activeID].Name;

        // The second skill line joins the race and career passive names, both looked up in
        // PassiveDescDict, with a middle dot.
        skillNameLabel2.text = PassiveConfig.PassiveDescDict[hero.Race].Name + " · " + PassiveConfig.PassiveDescDict[hero.Career].Name;

        // A Title of 0 or less means there is no title passive, so a fixed placeholder name and an
        // empty description are shown.
        if (hero.Title > 0)
        {
            skillNameLabel4.text = PassiveConfig.PassiveDescDict[hero.Title].Name;
            SkillName4_BriefDescription.text = PassiveConfig.PassiveDescDict[hero.Title].BriefDescription;
        }
        else {
            skillNameLabel4.text = "无";
            SkillName4_BriefDescription.text = string.Empty;
        }

        elementSprite.spriteName = DataProcessing.GetCardElementName(hero);
    }

    /// <summary>
    /// Applies the same star sprites and positions as SetInfo for a given count, without looking up
    /// a hero.
    /// </summary>
    public void SetStarOnly(int starNum)
    {
        for (int i = 0; i < starNum; i++)
        {
            if (i < starList.Count && i > 0)
            {
                starList[i].spriteName = "star";
            }
        }

        for (int i = starNum; i < 7; i++)
        {
            if (i < starList.Count && i > 0)
            {
                starList[i].spriteName = "hyaline";
            }
        }

        int basicX = (starNum - 1) * (-20);

        for (int i = 0; i != starList.Count; ++i)
        {
            Vector3 localPos = starList[i].transform.localPosition;
            starList[i].transform.localPosition = new Vector3(basicX + 40 * i, localPos.y, localPos.z);
        }
    }
}
