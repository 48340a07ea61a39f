/*
 * Fills one stage entry in a stage option list and reports clicks by its position. ApplyInfo looks
 * up the stage's name and icon in StageConfig.SmallStageDict by StageId, puts a difficulty text
 * chosen by MapId in front of the name, and turns the race and special event IDs into text.
 * SetStageSprite picks the atlas from the icon name's prefix. A click only forwards the stored
 * index to UIMain.instance.AT_ItemBtnResponse.
 */
using UnityEngine;
using System.Collections.Generic;

public class AT_StageOptionItem : UIBaseBtnScript {
    /// <summary>
    /// Position of this entry, passed unchanged to UIMain.instance.AT_ItemBtnResponse on click.
    /// Nothing here assigns it, so it must be set from outside.
    /// </summary>
    public int index;
    public UILabel stageNameLabel;
    public UISprite stageIcon;
    public UILabel raceLabel;
    public UILabel eventLabel;

    private C_TreasureStageBriefInfo _cachedRelatedInfo;
    /// <summary>
    /// Atlases for the icon prefixes Stage01 to Stage04, read at indices 0 to 3, so all four
    /// prefixes need at least four entries.
    /// </summary>
    public List<UIAtlas> chapterAtlasList;

    protected override void TriggerAction() {
        UIMain.instance.AT_ItemBtnResponse(index);
    }

    /// <summary>
    /// StageId must be a key of StageConfig.SmallStageDict, because it is looked up once for the
    /// name and once for the icon.
    /// </summary>
    public void ApplyInfo(C_TreasureStageBriefInfo inputRelatedInfo) {
        _cachedRelatedInfo = inputRelatedInfo;
        stageNameLabel.text = AT_GetMapDifficultyString(inputRelatedInfo.MapId) +
            StageConfig.SmallStageDict[inputRelatedInfo.StageId].Name;                                                   //-- name
        SetStageSprite(stageIcon, StageConfig.SmallStageDict[inputRelatedInfo.StageId].Icon);                            //-- stage icon
        raceLabel.text = AT_GetRaceString(inputRelatedInfo.RaceId);                                                      //-- race
        eventLabel.text = AT_GetSpecialEventString(inputRelatedInfo.SpecialEvent);                                       //-- special event
    }

    /// <summary>
    /// IDs 1 to 6 map to text entries 413 to 418. Any other ID is shown as its number, so 9 gives
    /// "9".
    /// </summary>
    private string AT_GetRaceString(int raceID) {
        string raceString;
        switch (raceID) {
        case 1:
            raceString = ScriptConfig.GetText(413);
            break;
        case 2:
            raceString = ScriptConfig.GetText(414);
            break;
        case 3:
            raceString = ScriptConfig.GetText(415);
            break;
        case 4:
            raceString = ScriptConfig.GetText(416);
            break;
        case 5:
            raceString = ScriptConfig.GetText(417);
            break;
        case 6:
            raceString = ScriptConfig.GetText(418);
            break;
        default:
            raceString = raceID.ToString();
            break;
        }
        return raceString;
    }

    /// <summary>
    /// IDs 1 to 6 give text entries 202 to 207, and any other ID falls back to its number as text.
    /// </summary>
    private string AT_GetSpecialEventString(int eventID) {
        string eventString;
        switch (eventID) {
        case 1:
            eventString = ScriptConfig.GetText(202);
            break;
        case 2:
            eventString = ScriptConfig.GetText(203);
            break;
        case 3:
            eventString = ScriptConfig.GetText(204);
            break;
        case 4:
            eventString = ScriptConfig.GetText(205);
            break;
        case 5:
            eventString = ScriptConfig.GetText(206);
            break;
        case 6:
            eventString = ScriptConfig.GetText(207);
            break;
        default:
            eventString = eventID.ToString();
            break;
        }
        return eventString;
    }

    /// <summary>
    /// IDs 1 to 6 give text entries 419 to 424. Unlike the race and event mappings, any other ID
    /// gives an empty string, so the stage name is shown with no prefix.
    /// </summary>
    private string AT_GetMapDifficultyString(int mapID) {
        string difficultyString;
        switch (mapID) {
        case 1:
            difficultyString = ScriptConfig.GetText(419);
            break;
        case 2:
            difficultyString = ScriptConfig.GetText(420);
            break;
        case 3:
            difficultyString = ScriptConfig.GetText(421);
            break;
        case 4:
            difficultyString = ScriptConfig.GetText(422);
            break;
        case 5:
            difficultyString = ScriptConfig.GetText(423);
            break;
        case 6:
            difficultyString = ScriptConfig.GetText(424);
            break;
        default:
            difficultyString = string.Empty;
            break;
        }
        return difficultyString;
    }

    /// <summary>
    /// Only the part before the first '_' picks the atlas, and only the second part names the
    /// sprite. For example, "Stage02_Foo_X" selects chapterAtlasList[1] and sprite "Foo_1".
    /// </summary>
    private void SetStageSprite(UISprite targetSprite, string spriteName) {
        string[] temp = spriteName.Split('_');
        if (temp[0] == "Stage01") {
            targetSprite.atlas = chapterAtlasList[0];
        }
        else if (temp[0] == "Stage02") {
            targetSprite.atlas = chapterAtlasList[1];
        }
        else if (temp[0] == "Stage03") {
            targetSprite.atlas = chapterAtlasList[2];
        }
        else if (temp[0] == "Stage04") {
            targetSprite.atlas = chapterAtlasList[3];
        }
        else {
            // An unknown prefix logs the name and returns, so the sprite's atlas, name and scale
            // stay as they were.
            Debug.LogError("AT_StageOptionItem SetStageSprite called, spriteName format Error: spriteName = " + spriteName);
            return;
        }

        targetSprite.spriteName = temp[1] + "_1";
        // Scales the transform to the atlas sprite's outer pixel size. This runs after spriteName
        // is set, so GetAtlasSprite reads the new sprite.
        Vector3 temp_scale = new Vector3(targetSprite.GetAtlasSprite().outer.width,
                                         targetSprite.GetAtlasSprite().outer.height,
                                         1);
        targetSprite.transform.localScale = temp_scale;
    }

}
