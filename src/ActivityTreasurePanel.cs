/*
 * Fills the treasure event's stage-selection screen from one C_TreasureStageOption: a hunter-level
 * caption, a fixed set of treasure slots and a fixed set of stage slots. Each slot set is matched
 * to the data by index. Slots with no matching entry are hidden, and entries beyond the last slot
 * are not shown. ApplyInfo does the full fill and rebuilds the lineup, while RefreshStageList only
 * redoes the stage slots.
 */
using UnityEngine;

public class ActivityTreasurePanel : MonoBehaviour {

	public UILabel hunterLevelLabel;
	public AT_MyPreciousItem[] myPreciousItems;
	public AT_StageOptionItem[] stageOptionItems;
	
	/// <summary>
	/// Its children are set up again by InitChild at the end of each full ApplyInfo, but not by
	/// RefreshStageList.
	/// </summary>
	public SelectableLineUpRoot selectableLineUpRoot;

    public void ApplyInfo(C_TreasureStageOption stageOption) {
        if (hunterLevelLabel != null) hunterLevelLabel.text = AT_GetHunterLevelString(stageOption.HunterLevel);
        // TreasureLevel sets how many slots are filled. PieceNum and PieceMaxNum are read at the
        // same index, so each needs at least as many entries as TreasureLevel.
        for (int i = 0; i < myPreciousItems.Length; ++i) {
            if (i < stageOption.TreasureLevel.Count) {
                myPreciousItems[i].gameObject.SetActive(true);
                myPreciousItems[i].ApplyInfo(stageOption.TreasureLevel[i], stageOption.PieceNum[i], stageOption.PieceMaxNum[i]);
            } else {
                myPreciousItems[i].gameObject.SetActive(false);
            }
        }
        // Example: with five stage slots and three stages, slots 0 to 2 are shown and filled, and
        // slots 3 and 4 are hidden.
        for (int i = 0; i < stageOptionItems.Length; ++i) {
            if (i < stageOption.StageList.Count) {
                stageOptionItems[i].gameObject.SetActive(true);
                stageOptionItems[i].ApplyInfo(stageOption.StageList[i]);
            } else {
                stageOptionItems[i].gameObject.SetActive(false);
            }
        }
		selectableLineUpRoot.InitChild();
    }

    /// <summary>
    /// Leaves the hunter level, the treasure slots and the lineup untouched, and redoes only the
    /// stage slots in the same way as ApplyInfo.
    /// </summary>
    public void RefreshStageList(C_TreasureStageOption stageOption) {
        for (int i = 0; i < stageOptionItems.Length; ++i) {
            if (i < stageOption.StageList.Count) {
                stageOptionItems[i].gameObject.SetActive(true);
                stageOptionItems[i].ApplyInfo(stageOption.StageList[i]);
            } else {
                stageOptionItems[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Levels 1 to 8 map to consecutive config text ids, with level n using id 404 + n, so level 3
    /// reads GetText(407).
    /// </summary>
    private string AT_GetHunterLevelString(int hunterLevel) {
        if (hunterLevel == 1)
            return ScriptConfig.GetText(405);
        else if (hunterLevel == 2)
            return ScriptConfig.GetText(406);
        else if (hunterLevel == 3)
            return ScriptConfig.GetText(407);
        else if (hunterLevel == 4)
            return ScriptConfig.GetText(408);
        else if (hunterLevel == 5)
            return ScriptConfig.GetText(409);
        else if (hunterLevel == 6)
            return ScriptConfig.GetText(410);
        else if (hunterLevel == 7)
            return ScriptConfig.GetText(411);
        else if (hunterLevel == 8)
            return ScriptConfig.GetText(412);
        // Any level outside 1 to 8 falls back to its plain number.
        return hunterLevel.ToString();
    }
}
