/*
 * Fills one row of a ranking list from one of several rank record types, choosing the score text,
 * a medal icon or plain number, the own-row background and the honour badges. Every SetItemData
 * overload runs the same sequence: write name, level and face sprites, pick which score block is
 * visible, cache the row's player ID, style the rank, then call SetHonourList. M_AR_FaceBtnScript
 * reads playerIDCache from this component, so a row's face button reports the right player only
 * after SetItemData has run on it.
 */
using System.Collections.Generic;
using UnityEngine;

public class M_AR_RankItemScript : MonoBehaviour
{
    public UILabel AR_LevelLabel;
    public UILabel AR_NameLabel;
    public UILabel AR_RankLabel;
    /// <summary>
    /// Exactly one of this and doubleScoreRootNameValue is left active by every SetItemData
    /// overload; only the raid PvP win-streak record uses the double block.
    /// </summary>
    public GameObject singleScoreRootNameValue;
    public UILabel AR_ScoreValueLabel;
    public UILabel AR_ScoreNameLabel;

    public GameObject doubleScoreRootNameValue;
    public UILabel AR_ScoreValueLabel_1;
    public UILabel AR_ScoreNameLabel_1;
    public UILabel AR_ScoreValueLabel_2;
    public UILabel AR_ScoreNameLabel_2;
    
    /// <summary>
    /// Badge slots indexed in step with a record's Honours list.
    /// </summary>
    public List<UISprite> AR_HonourList;
    public UISprite AR_RankBg;
    public UISprite AR_RankIcon;
    public UISprite AR_FaceStarBg;
    public UISprite AR_FaceIconBg;
    public UISprite AR_RankItemBg;
    /// <summary>
    /// ID of the player shown in this row, copied from the record by SetItemData and read by
    /// M_AR_FaceBtnScript; it stays 0 until the first SetItemData call.
    /// </summary>
    public int playerIDCache = 0;

    void Start()
    {
    }

    /// <summary>
    /// General score ranking: the score goes through DataProcessing.GetInternationalNumber and is
    /// captioned with text 62. playerID is the viewer's own ID and is used only to choose the
    /// own-row background.
    /// </summary>
    public void SetItemData(C_RankInfo ri,int playerID)
    {
        AR_NameLabel.text = ri.PlayerName;
        AR_LevelLabel.text = ri.PlayerLevel.ToString();
        AR_RankLabel.text = ri.Rank.ToString();
        AR_ScoreValueLabel.text = DataProcessing.GetInternationalNumber(ri.Score);

        // Both face sprites come from the same PlayerIcon value, one giving the border and the
        // other the icon.
        AR_FaceStarBg.spriteName = DataProcessing.GetCardBorderName(ri.PlayerIcon);
        AR_FaceIconBg.spriteName = DataProcessing.GetCardIcon(ri.PlayerIcon);

        AR_ScoreNameLabel.text = ScriptConfig.GetText(62);

        singleScoreRootNameValue.SetActive(true);
        doubleScoreRootNameValue.SetActive(false);

        playerIDCache = ri.PlayerID;
        // Ranks 1 to 3 get a medal sprite and the number label is hidden; a rank of 0 or below
        // also takes this branch, matches no case, keeps whatever sprite the icon already had and
        // still hides the label.
        if (ri.Rank < 4)
        {

            switch (ri.Rank)
            {
                case 1:
                    AR_RankIcon.spriteName = "Rank1Icon";
                    break;
                case 2:
                    AR_RankIcon.spriteName = "Rank2Icon";
                    break;
                case 3:
                    AR_RankIcon.spriteName = "Rank3Icon";
                    break;
                default:
                    break;
            }
            AR_RankLabel.gameObject.SetActive(false);

        }
        else
        {
            // From rank 4 upward the medal object is hidden and the plain number is shown instead,
            // e.g. rank 12 displays "12".
            AR_RankIcon.gameObject.SetActive(false);
            AR_RankLabel.text = ri.Rank.ToString();
        }

        // Only a match switches to the own-row sprite; with no else branch, a non-matching row
        // keeps its current background sprite.
        if (ri.PlayerID == playerID)
        {
            AR_RankItemBg.spriteName = "RankItemMeBg";
        }

        SetHonourList(ri.Honours);
    }

    /// <summary>
    /// Endless-difficulty ranking: the score reads as difficulty and level joined by a dash, e.g.
    /// Difficulty 3 and Level 17 show "3-17"; the caption is text 63.
    /// </summary>
    public void SetItemData(C_EndlessDifficultyRankInfo ri, int playerID)
    {
        AR_NameLabel.text = ri.PlayerName;
        AR_LevelLabel.text = ri.PlayerLevel.ToString();
        AR_RankLabel.text = ri.Rank.ToString();
        AR_ScoreValueLabel.text = ri.Difficulty.ToString()+"-"+ri.Level.ToString();
        AR_FaceStarBg.spriteName = DataProcessing.GetCardBorderName(ri.PlayerIcon);
        AR_FaceIconBg.spriteName = DataProcessing.GetCardIcon(ri.PlayerIcon); ;
        AR_ScoreNameLabel.text = ScriptConfig.GetText(63);

        singleScoreRootNameValue.SetActive(true);
        doubleScoreRootNameValue.SetActive(false);

        playerIDCache = ri.PlayerID;
        if (ri.Rank < 4)
        {

            switch (ri.Rank)
            {
                case 1:
                    AR_RankIcon.spriteName = "Rank1Icon";
                    break;
                case 2:
                    AR_RankIcon.spriteName = "Rank2Icon";
                    break;
                case 3:
                    AR_RankIcon.spriteName = "Rank3Icon";
                    break;
                default:
                    break;
            }
            AR_RankLabel.gameObject.SetActive(false);

        }
        else
        {
            AR_RankIcon.gameObject.SetActive(false);
            AR_RankLabel.text = ri.Rank.ToString();
        }

        if (ri.PlayerID == playerID)
        {
            AR_RankItemBg.spriteName = "RankItemMeBg";
        }

        SetHonourList(ri.Honours);
    }

    /// <summary>
    /// Melee win-streak ranking: ContWinNum is the score, captioned with text 64.
    /// </summary>
    public void SetItemData(C_ScuffleContWinRankInfo ri, int playerID)
    {
        AR_NameLabel.text = ri.PlayerName;
        AR_LevelLabel.text = ri.PlayerLevel.ToString();
        AR_RankLabel.text = ri.Rank.ToString();
        AR_ScoreValueLabel.text = DataProcessing.GetInternationalNumber(ri.ContWinNum);

        AR_FaceStarBg.spriteName = DataProcessing.GetCardBorderName(ri.PlayerIcon);
        AR_FaceIconBg.spriteName = DataProcessing.GetCardIcon(ri.PlayerIcon); ;
        AR_ScoreNameLabel.text = ScriptConfig.GetText(64);

        singleScoreRootNameValue.SetActive(true);
        doubleScoreRootNameValue.SetActive(false);

        playerIDCache = ri.PlayerID;
        if (ri.Rank < 4)
        {

            switch (ri.Rank)
            {
                case 1:
                    AR_RankIcon.spriteName = "Rank1Icon";
                    break;
                case 2:
                    AR_RankIcon.spriteName = "Rank2Icon";
                    break;
                case 3:
                    AR_RankIcon.spriteName = "Rank3Icon";
                    break;
                default:
                    break;
            }
            AR_RankLabel.gameObject.SetActive(false);

        }
        else
        {
            AR_RankIcon.gameObject.SetActive(false);
            AR_RankLabel.text = ri.Rank.ToString();
        }

        if (ri.PlayerID == playerID)
        {
            AR_RankItemBg.spriteName = "RankItemMeBg";
        }

        SetHonourList(ri.Honours);
    }

    /// <summary>
    /// Kingdom ranking scored by Land, captioned with text 65.
    /// </summary>
    public void SetItemData(C_HegemonyKingdomRankInfo ri, int playerID)
    {
        AR_NameLabel.text = ri.PlayerName;
        AR_LevelLabel.text = ri.PlayerLevel.ToString();
        AR_RankLabel.text = ri.Rank.ToString();
        AR_ScoreValueLabel.text = DataProcessing.GetInternationalNumber(ri.Land);

        AR_FaceStarBg.spriteName = DataProcessing.GetCardBorderName(ri.PlayerIcon);
        AR_FaceIconBg.spriteName = DataProcessing.GetCardIcon(ri.PlayerIcon); ;
        AR_ScoreNameLabel.text = ScriptConfig.GetText(65);

        singleScoreRootNameValue.SetActive(true);
        doubleScoreRootNameValue.SetActive(false);

        playerIDCache = ri.PlayerID;
        if (ri.Rank < 4)
        {

            switch (ri.Rank)
            {
                case 1:
                    AR_RankIcon.spriteName = "Rank1Icon";
                    break;
                case 2:
                    AR_RankIcon.spriteName = "Rank2Icon";
                    break;
                case 3:
                    AR_RankIcon.spriteName = "Rank3Icon";
                    break;
                default:
                    break;
            }
            AR_RankLabel.gameObject.SetActive(false);

        }
        else
        {
            AR_RankIcon.gameObject.SetActive(false);
            AR_RankLabel.text = ri.Rank.ToString();
        }

        if (ri.PlayerID == playerID)
        {
            AR_RankItemBg.spriteName = "RankItemMeBg";
        }

        SetHonourList(ri.Honours);
    }

    /// <summary>
    /// Raid boss ranking scored by KillScore, captioned with text 66.
    /// </summary>
    public void SetItemData(C_RaidbossKillRankInfo ri, int playerID)
    {
        AR_NameLabel.text = ri.PlayerName;
        AR_LevelLabel.text = ri.PlayerLevel.ToString();
        AR_RankLabel.text = ri.Rank.ToString();
        AR_ScoreValueLabel.text = DataProcessing.GetInternationalNumber(ri.KillScore);

        AR_FaceStarBg.spriteName = DataProcessing.GetCardBorderName(ri.PlayerIcon);
        AR_FaceIconBg.spriteName = DataProcessing.GetCardIcon(ri.PlayerIcon); ;
        AR_ScoreNameLabel.text = ScriptConfig.GetText(66);


        singleScoreRootNameValue.SetActive(true);
        doubleScoreRootNameValue.SetActive(false);

        playerIDCache = ri.PlayerID;
        if (ri.Rank < 4)
        {

            switch (ri.Rank)
            {
                case 1:
                    AR_RankIcon.spriteName = "Rank1Icon";
                    break;
                case 2:
                    AR_RankIcon.spriteName = "Rank2Icon";
                    break;
                case 3:
                    AR_RankIcon.spriteName = "Rank3Icon";
                    break;
                default:
                    break;
            }
            AR_RankLabel.gameObject.SetActive(false);

        }
        else
        {
            AR_RankIcon.gameObject.SetActive(false);
            AR_RankLabel.text = ri.Rank.ToString();
        }

        if (ri.PlayerID == playerID)
        {
            AR_RankItemBg.spriteName = "RankItemMeBg";
        }

        SetHonourList(ri.Honours);
    }

    /// <summary>
    /// Raid PvP ranking is the one record shown with two value and caption pairs: groupLevel under
    /// text 505 and MaxContWin under text 64. AR_ScoreValueLabel and AR_ScoreNameLabel are not
    /// written here because their block is hidden.
    /// </summary>
    public void SetItemData(C_RaidpvpMaxContWinRankInfo ri, int playerID)
    {
        AR_NameLabel.text = ri.PlayerName;
        AR_LevelLabel.text = ri.PlayerLevel.ToString();
        AR_RankLabel.text = ri.Rank.ToString();
        AR_FaceStarBg.spriteName = DataProcessing.GetCardBorderName(ri.PlayerIcon);
        AR_FaceIconBg.spriteName = DataProcessing.GetCardIcon(ri.PlayerIcon); ;

        singleScoreRootNameValue.SetActive(false);
        doubleScoreRootNameValue.SetActive(true);

        AR_ScoreValueLabel_1.text = DataProcessing.GetInternationalNumber(ri.groupLevel);
        AR_ScoreNameLabel_1.text = ScriptConfig.GetText(505);

        AR_ScoreValueLabel_2.text = DataProcessing.GetInternationalNumber(ri.MaxContWin);
        AR_ScoreNameLabel_2.text = ScriptConfig.GetText(64);


        playerIDCache = ri.PlayerID;
        if (ri.Rank < 4)
        {

            switch (ri.Rank)
            {
                case 1:
                    AR_RankIcon.spriteName = "Rank1Icon";
                    break;
                case 2:
                    AR_RankIcon.spriteName = "Rank2Icon";
                    break;
                case 3:
                    AR_RankIcon.spriteName = "Rank3Icon";
                    break;
                default:
                    break;
            }
            AR_RankLabel.gameObject.SetActive(false);

        }
        else
        {
            AR_RankIcon.gameObject.SetActive(false);
            AR_RankLabel.text = ri.Rank.ToString();
        }

        if (ri.PlayerID == playerID)
        {
            AR_RankItemBg.spriteName = "RankItemMeBg";
        }

        SetHonourList(ri.Honours);
    }

    /// <summary>
    /// Treasure ranking scored by TotalLevel; it reuses caption text 64, the same id the win-streak
    /// rows use.
    /// </summary>
    public void SetItemData(C_TreasureTotalLevelRankInfo ri, int playerID)
    {
        AR_NameLabel.text = ri.PlayerName;
        AR_LevelLabel.text = ri.PlayerLevel.ToString();
        AR_RankLabel.text = ri.Rank.ToString();
        AR_ScoreValueLabel.text = DataProcessing.GetInternationalNumber(ri.TotalLevel);
        AR_FaceStarBg.spriteName = DataProcessing.GetCardBorderName(ri.PlayerIcon);
        AR_FaceIconBg.spriteName = DataProcessing.GetCardIcon(ri.PlayerIcon);

        singleScoreRootNameValue.SetActive(true);
        doubleScoreRootNameValue.SetActive(false);

        AR_ScoreNameLabel.text = ScriptConfig.GetText(64);
        playerIDCache = ri.PlayerID;
        if (ri.Rank < 4)
        {

            switch (ri.Rank)
            {
                case 1:
                    AR_RankIcon.spriteName = "Rank1Icon";
                    break;
                case 2:
                    AR_RankIcon.spriteName = "Rank2Icon";
                    break;
                case 3:
                    AR_RankIcon.spriteName = "Rank3Icon";
                    break;
                default:
                    break;
            }
            AR_RankLabel.gameObject.SetActive(false);

        }
        else
        {
            AR_RankIcon.gameObject.SetActive(false);
            AR_RankLabel.text = ri.Rank.ToString();
        }

        if (ri.PlayerID == playerID)
        {
            AR_RankItemBg.spriteName = "RankItemMeBg";
        }

        SetHonourList(ri.Honours);
    }


    /// <summary>
    /// Walks the honour IDs in order and styles the matching badge slot: ID 0 hides the slot, and
    /// any other ID selects a sprite named "Honour" plus the ID, e.g. 7 gives "Honour7", then
    /// MakePixelPerfect sizes the sprite to its native pixel size. Slots past honours.Count are
    /// left untouched, and this method never reactivates a hidden slot.
    /// </summary>
    void SetHonourList(List<int> honours)
    {
        // honours must not be null and must be no longer than AR_HonourList, or AR_HonourList[i]
        // throws ArgumentOutOfRangeException.
        for (int i = 0; i < honours.Count; i++)
        {
            UISprite one = AR_HonourList[i];
            int honour = honours[i];

            if (honour == 0)
            {
                one.gameObject.SetActive(false);
            }
            else
            {
                one.spriteName = "Honour" + honour;
                one.MakePixelPerfect();
            }
        }
    }
}
