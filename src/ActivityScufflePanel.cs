/*
 * Holds the scuffle panel's labels and stage option items; SetInfo asks each stageOptionItems
 * entry in array order to refresh itself and leaves the labels untouched.
 */
using UnityEngine;

public class ActivityScufflePanel : MonoBehaviour {

    public UILabel maxContWinLabel; // 连胜纪录

    public UILabel recentGroupLabel; // 当前级别
    public UILabel contWinLabel; // 当前连胜
    public UILabel levelUpRequireNumLabel;  // 升级所需胜利场数

    public AS_StageOptionItem[] stageOptionItems;


    public void SetInfo()
    {
        for (int i = 0; i < stageOptionItems.Length; i++ )
        {
            stageOptionItems[i].SetInfo();
        }
    }

}
