/*
 * Server-list entry that fills its ID label, name label and status icon from a SERVER_DATA record
 * and keeps the server ID. On trigger it reports that ID to UIStart.instance, and SetSelected
 * swaps its background sprite.
 */
using UnityEngine;

public class G_EP_ServerItemScript : UIBaseBtnScript
{
	public UILabel ServerIDLable;

	public UILabel ServerNameLabel;

	public UISprite ServerTypePic;

	public UISprite Background;

	public int ServerID;

	public G_EP_ServerItemScript()
	{
	}

	protected override void TriggerAction()
	{
		UIStart.instance.EP_ServerItemResponse(this.ServerID);
	}

	/// <summary>
	/// Init must run before the first trigger, because TriggerAction sends whatever ServerID was
	/// last stored, which is 0 until then.
	/// </summary>
	public void Init(SERVER_DATA sd)
	{
		this.ServerID = sd.ServerID;
		this.ServerIDLable.text = ScriptConfig.GetText(0x214, new object[] { sd.ServerID });
		this.ServerNameLabel.text = sd.ServerName;
		// Notice and Maintain share the maintenance sprite; a status not listed here leaves the
		// previous sprite in place.
		switch (sd.ServerStatus)
		{
		case SERVER_STATUS.Fluency:
		{
			this.ServerTypePic.spriteName = "server_fluency";
			break;
		}
		case SERVER_STATUS.Busy:
		{
			this.ServerTypePic.spriteName = "server_busy";
			break;
		}
		case SERVER_STATUS.Full:
		{
			this.ServerTypePic.spriteName = "server_full";
			break;
		}
		case SERVER_STATUS.Notice:
		{
			this.ServerTypePic.spriteName = "server_maintenance";
			break;
		}
		case SERVER_STATUS.Maintain:
		{
			this.ServerTypePic.spriteName = "server_maintenance";
			break;
		}
		}
	}

	public void SetSelected(bool isSelected)
	{
		this.Background.spriteName = (!isSelected ? "serverbg" : "selectbg");
	}
}
