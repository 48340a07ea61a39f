/*
 * Pop-up that shows a notice's title and the content of its first index. Opening and closing are
 * tied to UIMain's return-button stack.
 */
using UnityEngine;

public class M_ND_SimpleDetailPanelScript : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel contentLabel;

    public void PopUp()
    {
        this.gameObject.SetActive(true);
        // Registers Close so the back action shuts this panel; Close pops that entry without
        // running it again.
        UIMain.instance.PushFirstOfAllReturnBtnAction(Close);
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
		UIMain.instance.PopFirstOfAllReturnBtnActionAndNotExecute();
    }

    public void ApplyInfo(C_Notice relatedNotice)
    {
        titleLabel.text = relatedNotice.Title;
        contentLabel.text = relatedNotice.Indexes[0].IndexContent;
    }
}
