using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Time-limited activity panel. It lists the rows of one activity at a time (exchange, recharge
/// or flash sale), each made from that kind's template under the grid, and holds the one action a
/// row registers to run when the server confirms its request.
/// </summary>
public class TimeLimitActivityPanrl : MonoBehaviour
{
	public GameObject exchangeItemTemplate;
	public GameObject rechargeItemTemplate;
	public GameObject secKillItemTemplate;
	public Transform itemRoot;

	private List<GameObject> itemGOList = new List<GameObject>();
	private List<TLActivitySecKillItem> secKillItemList = new List<TLActivitySecKillItem>();
	private Action actionAfterServerConfirm;

	public void PopUp()
	{
		gameObject.SetActive(true);
	}

	public void PopUp(C_TLActivityExchangeInfo exchangeInfo)
	{
		PopUp();
		ClearItems();
		if (exchangeInfo.itemList != null)
		{
			for (int i = 0; i < exchangeInfo.itemList.Count; i++)
			{
				NewItem(exchangeItemTemplate).GetComponent<TLActivityExchangeItem>().ApplyInfo(exchangeInfo.itemList[i]);
			}
		}
		RepositionItems(exchangeItemTemplate);
	}

	public void PopUp(C_TLActivityRechargeInfo rechargeInfo)
	{
		PopUp();
		ClearItems();
		if (rechargeInfo.itemList != null)
		{
			for (int i = 0; i < rechargeInfo.itemList.Count; i++)
			{
				NewItem(rechargeItemTemplate).GetComponent<TLActivityRechargeItem>().ApplyInfo(rechargeInfo.itemList[i]);
			}
		}
		RepositionItems(rechargeItemTemplate);
	}

	public void PopUp(C_TLSecKillInfo secKillInfo)
	{
		PopUp();
		ClearItems();
		if (secKillInfo.itemList != null)
		{
			for (int i = 0; i < secKillInfo.itemList.Count; i++)
			{
				TLActivitySecKillItem item = NewItem(secKillItemTemplate).GetComponent<TLActivitySecKillItem>();
				item.ApplyInfo(secKillInfo.itemList[i]);
				secKillItemList.Add(item);
			}
		}
		RepositionItems(secKillItemTemplate);
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Only the latest registration is kept; it runs once, on the next server confirmation.
	/// </summary>
	public void RegisterActionAfterServerConfirm(Action action)
	{
		actionAfterServerConfirm = action;
	}

	public void TriggerActionAfterServerConfirm()
	{
		if (actionAfterServerConfirm != null)
		{
			Action action = actionAfterServerConfirm;
			actionAfterServerConfirm = null;
			action();
		}
	}

	/// <summary>
	/// A stock count pushed by the server updates the shown flash-sale row with that id, if any.
	/// </summary>
	public void ApplySecKillNumChange(C_SecKillNumChange secKillNumChange)
	{
		for (int i = 0; i < secKillItemList.Count; i++)
		{
			if (secKillItemList[i].secKillItemCache.id == secKillNumChange.id)
			{
				secKillItemList[i].UpdateNum(secKillNumChange);
			}
		}
	}

	private void ClearItems()
	{
		for (int i = 0; i < itemGOList.Count; i++)
		{
			Destroy(itemGOList[i]);
		}
		itemGOList.Clear();
		secKillItemList.Clear();
	}

	/// <summary>
	/// The template is switched on while it is copied so the rows start active; RepositionItems
	/// switches it off again.
	/// </summary>
	private GameObject NewItem(GameObject template)
	{
		template.SetActive(true);
		GameObject newObject = (GameObject)Instantiate(template);
		newObject.transform.parent = itemRoot;
		newObject.transform.localPosition = Vector3.zero;
		newObject.transform.localScale = Vector3.one;
		itemGOList.Add(newObject);
		return newObject;
	}

	private void RepositionItems(GameObject template)
	{
		template.SetActive(false);
		itemRoot.GetComponent<UIGrid>().repositionNow = true;
	}
}
