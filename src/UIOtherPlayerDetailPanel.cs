/*
 * A popup showing another player's name, level, defence heroes and master model. Opening it shows
 * the object and registers Close as the first back-button action. Close undoes both and pops the
 * model. HideWhenEnterHeroDetail and ShowWhenExitHeroDetail hide it around a hero detail view and
 * bring it back only if they hid it.
 */
using System;
using UnityEngine;

public class UIOtherPlayerDetailPanel : MonoBehaviour
{
    public UILabel levelLabel;
    public UILabel nameLabel;
    public UIHeroIconRoot[] heroIconRoots;
    bool isTemporaryHide = false;

    public void PopUp() {
        gameObject.SetActive(true);
        UIMain.instance.PushFirstOfAllReturnBtnAction(Close);
    }

    public void PopUp(C_PvPOpponent opponentInfo) {
        PopUp();

        nameLabel.text = opponentInfo.Name;
        levelLabel.text = opponentInfo.Level.ToString();

        PROPERTY_VALUE propertyValue = DataProcessing.CalculateMasterPropertyValue(opponentInfo);
        for (int i = 0; i < heroIconRoots.Length; ++i) {
            if (i < opponentInfo.DefenceCards.Count) {
                // Roots beyond the opponent's defence cards get ApplyInfo(-1), so extra slots are
                // filled that way rather than keeping an older hero.
                heroIconRoots[i].ApplyInfo(opponentInfo.DefenceCards[i].ID, opponentInfo.DefenceCards[i].Level, opponentInfo.DefenceCards[i].AwakeTime, opponentInfo.DefenceCards[i].HPTrain, opponentInfo.DefenceCards[i].ATKTrain, opponentInfo.DefenceCards[i].DEFTrain, opponentInfo.DefenceCards[i].MIGTrain, opponentInfo.DefenceCards[i].AGITrain, propertyValue);
            }
            else {
                heroIconRoots[i].ApplyInfo(-1);
            }
        }

        // Element 4 of EquippedWeapons is passed as the armour id and element 0 as the weapon id.
        int armourId = opponentInfo.EquippedWeapons[4].ID;
        int weaponId = opponentInfo.EquippedWeapons[0].ID;
        UIMain.instance.ShowMasterModel(opponentInfo.ID, armourId, weaponId, opponentInfo.IsMale);
    }

    public void Close()
    {
        // Pops the back action without executing it, because Close is itself that action; running
        // it again would recurse.
        UIMain.instance.PopModelInfo();
        UIMain.instance.PopFirstOfAllReturnBtnActionAndNotExecute();
        gameObject.SetActive(false);
    }

    public void HideWhenEnterHeroDetail() {
        if (gameObject.activeSelf) {
            isTemporaryHide = true;
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The flag is cleared in every case, so each hide is restored at most once.
    /// </summary>
    public void ShowWhenExitHeroDetail() {
        if (isTemporaryHide) {
            gameObject.SetActive(true);
        }
        isTemporaryHide = false;
    }
}
