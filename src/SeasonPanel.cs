/*
 * Rebuilds a scrollable list of season notices each time the panel opens. PopUp activates the
 * panel, and ChangeSeasonList replaces the old row container with a new one under
 * OPA_NoticeListParent. It then adds a season row at y 250 and one row per event notice, each 140
 * units lower, styled by status. Finally it sizes the drag collider to cover all rows and resets
 * the draggable panel. It also rewrites GameData.SeasonBegin on every open.
 */
using UnityEngine;

public class SeasonPanel : MonoBehaviour 
{
	public GameObject OPA_NoticeListParent;
	
	public UIDraggablePanel OPA_NoticeListPanel;
	
	GameObject OPA_NoticeItemParent;
	
	BoxCollider OPA_ParentCollider;
	
	public void PopUp()
	{
		gameObject.SetActive(true);
		ChangeSeasonList();
	}
	
	public void Close()
	{
		gameObject.SetActive(false);
	}
	
	void ChangeSeasonList()
	{
		// Removes the previous open's rows so they don't pile up. Destroy takes effect only at the
		// end of the frame, so old and new containers briefly coexist.
		Destroy(OPA_NoticeItemParent);
		
		OPA_NoticeItemParent = new GameObject("parent");
		// Matches the list's layer so the new container is drawn with the rest of the list.
		OPA_NoticeItemParent.layer = OPA_NoticeListParent.layer;
		OPA_NoticeItemParent.transform.parent = OPA_NoticeListParent.transform;
		OPA_NoticeItemParent.transform.localPosition = Vector3.zero;

		// Kept in a field so its centre and size can be set after all rows exist;
		// UIDragPanelContents lets drags on it scroll the panel.
		OPA_ParentCollider = OPA_NoticeItemParent.AddComponent<BoxCollider>();
		OPA_NoticeItemParent.AddComponent<UIDragPanelContents>();
		
		C_Notice seaNotice = GameData.instance.SeasonNotice.seasonNotice;
		
		// 赛季
		GameObject item0 = HelperTools.NewUI("OPN_Notice");
		item0.transform.parent = OPA_NoticeItemParent.transform;
		item0.transform.localPosition = new Vector3(0,250,0);
		M_OPN_ItemPanelScript script0 = item0.GetComponent<M_OPN_ItemPanelScript>();
		script0.triggerType = M_OPN_ItemPanelScript.TriggerType.SeasonRank_Type;
		script0.ApplyInfo(seaNotice);
		script0.OPN_TagLabel.text = ScriptConfig.GetText(580);
		script0.OPN_TagBackSprite.spriteName = "NoticeTagRed";
		
		// Reset on every build, then set true only when the first event notice has status 2.
		GameData.instance.SeasonBegin = false;
		
		// Counts status 1 rows seen so far, so only the first of them gets its notice applied.
		int futureNum = 0;
		for(int i = 0 ; i <  GameData.instance.SeasonNotice.eventNotices.Count; i++)
		{
			C_Notice weekNotice = GameData.instance.SeasonNotice.eventNotices[i];
			
			GameObject item = HelperTools.NewUI("OPN_Notice");
			item.transform.parent = OPA_NoticeItemParent.transform;
			// Row i sits at 250 - 140*(i+1); for example, i=0 gives 110 and i=1 gives -30, just
			// below the season row at 250.
			item.transform.localPosition = new Vector3(0,250 - 140 * (i + 1),0);
			M_OPN_ItemPanelScript script = item.GetComponent<M_OPN_ItemPanelScript>();
			
			// The three status checks are independent; a row with any other status gets no trigger
			// type or info set here.
			if(weekNotice.status == 3)
			{
				script.OPN_TagInfo2Sprite.gameObject.SetActive(true);
				
				script.OPN_Gray.gameObject.SetActive(true);
				
				script.triggerType = M_OPN_ItemPanelScript.TriggerType.WeekRank_Type;
				script.ApplyInfo(weekNotice);	
			}
			
			if(weekNotice.status == 2)
			{
				if(i == 0)
				{
					GameData.instance.SeasonBegin = true;
				}
				script.OPN_TagInfo1Sprite.gameObject.SetActive(true);

				script.border2.gameObject.SetActive(true);

				script.triggerType = M_OPN_ItemPanelScript.TriggerType.WeekNotice_Type;
				script.ApplyInfo(weekNotice);
				
			}
			
			if(weekNotice.status == 1)
			{
				futureNum ++;
				if(futureNum == 1)
				{
					script.triggerType = M_OPN_ItemPanelScript.TriggerType.WeekNotice_Type;
				script.ApplyInfo(weekNotice);
				}
				else
				{
					// Later status 1 rows get no notice info, only the OPN_Future marker.
					script.triggerType = M_OPN_ItemPanelScript.TriggerType.Other_Type;
					script.OPN_Future.gameObject.SetActive(true);
				}
				
			}
			
			// Only the first four event rows get a tag, texts 557 to 560 on an orange background;
			// later rows keep the prefab's tag.
			if(i == 0)
			{
				script.OPN_TagLabel.text = ScriptConfig.GetText(557);
				script.OPN_TagBackSprite.spriteName = "NoticeTagOrange";
			}
			
			if(i == 1)
			{
				script.OPN_TagLabel.text = ScriptConfig.GetText(558);
				script.OPN_TagBackSprite.spriteName = "NoticeTagOrange";
			}
			
			if(i == 2)
			{
				script.OPN_TagLabel.text = ScriptConfig.GetText(559);
				script.OPN_TagBackSprite.spriteName = "NoticeTagOrange";
			}
			
			if(i == 3)
			{
				script.OPN_TagLabel.text = ScriptConfig.GetText(560);
				script.OPN_TagBackSprite.spriteName = "NoticeTagOrange";
			}
		}
		
		// Counts the season row plus every event row.
		int ListNum = GameData.instance.SeasonNotice.eventNotices.Count + 1;
		
		// Example: 3 events gives ListNum 4, a centre at y -30 and a height of 700. The collider
		// spans -380 to 320, which covers rows at 250, 110, -30 and -170 with margin.
		OPA_ParentCollider.center = new Vector3(0,-(ListNum * 70) + 250 ,0);
		OPA_ParentCollider.size = new Vector3(800, ListNum * 140 + 140, 0);
		
        // Called last so the reset sees the new rows and collider size.
        OPA_NoticeListPanel.DragPanelReset();
	}
}
