/*
 * Fills one row of the season ranking with name, rank, a single score value with no caption, face
 * sprites, level and season badges. It caches the player ID that M_AR_SeasonFaceBtnScript sends on
 * click, and it styles the rank and own-row background the same way as the regular rank item.
 */
using System.Collections.Generic;
using UnityEngine;


public class M_AR_SeasonRankItemScript : MonoBehaviour
{
	public UILabel AR_NameLabel;
	public UILabel AR_RankLabel;
	public UILabel AR_ScoreValueLabel;
	public UILabel AR_LevelLabel;
	public List<UISprite> AR_HonourList;
	public UISprite AR_RankBg;
    public UISprite AR_RankIcon;
    public UISprite AR_FaceStarBg;
    public UISprite AR_FaceIconBg;
    public UISprite AR_RankItemBg;
	public int playerIDCache = 0;
	void Start()
	{
	}

	public void SetItemData(C_RankInfo ri,int playerID)
	{
		AR_NameLabel.text = ri.PlayerName;
		AR_RankLabel.text = ri.Rank.ToString();
		AR_ScoreValueLabel.text = DataProcessing.GetInternationalNumber(ri.Score);

        AR_FaceStarBg.spriteName = DataProcessing.GetCardBorderName(ri.PlayerIcon);
        AR_FaceIconBg.spriteName = DataProcessing.GetCardIcon(ri.PlayerIcon);

		AR_LevelLabel.text = ri.PlayerLevel.ToString();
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

    void SetHonourList(List<int> honours)
    {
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
                // Season badges use sprites named "season" plus the ID, e.g. 2 gives "season2"; ID
                // 0 hides the slot, and the honours list must not be longer than AR_HonourList.
                one.spriteName = "season" + honour;
                one.MakePixelPerfect();
            }
        }
    }
}
