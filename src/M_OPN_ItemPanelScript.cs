/*
 * A notice list entry that is also a button. ApplyInfo fills it from a C_Notice, either as a text
 * card with title, start time, tag and content, or as a picture card. TriggerAction sends a click
 * to the UIMain handler chosen by the triggerType field. The tag sprite and the tag text come from
 * two lookups that share the same type keys, 1 to 6.
 */
using UnityEngine;

public class M_OPN_ItemPanelScript : UIBaseBtnScript
{
    //Notice,SeasonRank,WeekRank,WeekNotice,Other
    public enum TriggerType { Notice_Type, SeasonRank_Type, WeekRank_Type, WeekNotice_Type, Other_Type };
    public int noticeID;
    public GameObject OPN_TextArea;
    public UISprite OPN_Pic;
    public UILabel OPN_TagLabel;
    public UILabel OPN_ContentLabel;
    public UILabel OPN_NameLabel;
    public UILabel OPN_StartTimeLabel;
    public UISprite OPN_TagBackSprite;
    public UISprite OPN_TagInfo1Sprite;
    public UISprite OPN_TagInfo2Sprite;
    public UISprite border2;
    public GameObject OPN_Future;
    public TriggerType triggerType;
    public UISprite OPN_Gray;

    /// <summary>
    /// Stores the notice ID for later clicks. BreifType 1 shows the text area and hides the
    /// picture, and 2 does the reverse. Any other value leaves visibility and labels as they were.
    /// </summary>
    public void ApplyInfo(C_Notice noticeItem)
    {
        noticeID = noticeItem.ID;
        if (noticeItem.BreifType == 1)
        {//text type
            OPN_TextArea.gameObject.SetActive(true);
            OPN_Pic.gameObject.SetActive(false);
            OPN_NameLabel.text = noticeItem.Title;
            OPN_StartTimeLabel.text = UIMain.instance.GetTimeString(noticeItem.StartTime);
            OPN_TagLabel.text = GetTagName(noticeItem.Type);
            OPN_TagBackSprite.spriteName = GetTagSpriteName(noticeItem.Type);
            OPN_ContentLabel.text = noticeItem.Content;
        }
        else if (noticeItem.BreifType == 2)
        {//pic type
            OPN_TextArea.gameObject.SetActive(false);
            OPN_Pic.gameObject.SetActive(true);
            OPN_Pic.spriteName = noticeItem.TitlePic;
            OPN_TagLabel.text = GetTagName(noticeItem.Type);
            OPN_TagBackSprite.spriteName = GetTagSpriteName(noticeItem.Type);
        }
    }

    protected override void TriggerAction()
    {
        Debug.Log("triggerType:" + triggerType);
        // ApplyInfo never sets triggerType, so routing uses whatever value the field already
        // holds. Week rank and week notice clicks store the ID in GameData before calling UIMain.
        // Notice_Type takes the default branch with the ID, and Other_Type does nothing.
        switch (triggerType)
        {
            case TriggerType.SeasonRank_Type:
                UIMain.instance.OPN_NoticeSeasonRankResponse();
                break;
            case TriggerType.WeekRank_Type:
                GameData.instance.currentNoticeId = this.noticeID;
                UIMain.instance.OPN_NoticeWeekRankResponse(noticeID);
                break;
            case TriggerType.WeekNotice_Type:
                GameData.instance.currentNoticeId = this.noticeID;
                UIMain.instance.OPN_NoticeWeekResponse(noticeID);
                break;
            case TriggerType.Other_Type:
                break;
            default:
                UIMain.instance.OPN_NoticeBtnResponse(noticeID);
                break;
        }
    }

    /// <summary>
    /// Maps a tag type to a sprite name; for example, type 3 gives NoticeTagBlue. Unknown types
    /// return an empty string.
    /// </summary>
    public string GetTagSpriteName(int tagType)
    {
        switch (tagType)
        {
            case 4:
                return "NoticeTagBlueGreen";
            case 3:
                return "NoticeTagBlue";
            case 6:
                return "NoticeTagPurple";
            case 1:
                return "NoticeTagRed";
            case 2:
                return "NoticeTagOrange";
            case 5:
                return "NoticeTagGreen";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Uses the same keys as GetTagSpriteName but returns ScriptConfig text entries; unknown types
    /// give an empty string.
    /// </summary>
    public string GetTagName(int tagType)
    {
        switch (tagType)
        {
            case 4:
                return ScriptConfig.GetText(189);
            case 3:
                return ScriptConfig.GetText(190);
            case 6:
                return ScriptConfig.GetText(208);
            case 1:
                return ScriptConfig.GetText(191);
            case 2:
                return ScriptConfig.GetText(192);
            case 5:
                return ScriptConfig.GetText(193);
            default:
                return string.Empty;
        }
    }
}
