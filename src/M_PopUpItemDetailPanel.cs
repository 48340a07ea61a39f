/*
 * Shows an item's icon, name and description from ItemConfig in a popup that registers Close on
 * UIMain's return-button stack. When opened from the notice detail panel, it hides that panel, and
 * Close brings it back.
 */
using UnityEngine;

public class M_PopUpItemDetailPanel : MonoBehaviour
{
    public UISprite itemSprite;
    public UILabel nameLabel;
    public UILabel descriptionLabel;

    public bool popUpFromNoticeDetailPanel = false;

    public void PopUpFromNoticeDetailPanel(int itemID)
    {
        UIMain.instance.NoticeDetail.SetActive(false);
        popUpFromNoticeDetailPanel = true;
        PopUp(itemID);
    }

    public void PopUp(int itemID)
    {
        PopUp();
        // The panel opens even for an unknown id; only a warning is logged, and the previous icon
        // and text stay on screen.
        if (ItemConfig.ItemDict.ContainsKey(itemID))
        {
            ItemConfig.ITEM dict = ItemConfig.ItemDict[itemID];
            itemSprite.spriteName = dict.Icon;
            itemSprite.MakePixelPerfect();
            nameLabel.text = dict.Name;
            descriptionLabel.text = dict.Description;
        }
        else
        {
            Debug.LogWarning("itemID = " + itemID + " not exist in ItemConfig");
        }
    }

    public void PopUp()
    {
        this.gameObject.SetActive(true);
        UIMain.instance.PushFirstOfAllReturnBtnAction(Close);
    }

    public void Close()
    {
        if (popUpFromNoticeDetailPanel)
        {
            popUpFromNoticeDetailPanel = false;
            UIMain.instance.NoticeDetail.SetActive(true);
        }
        this.gameObject.SetActive(false);
        UIMain.instance.PopFirstOfAllReturnBtnActionAndNotExecute();
    }
}
