// Stand-in for the TalkingData game analytics SDK (TalkingDataGA, TDGAAccount, TDGAItem,
// TDGAVirtualCurrency): each call writes a log line; nothing is sent.
using System.Collections.Generic;
using UnityEngine;

public static class TalkingDataGA
{
	/// <summary>
	/// Nothing is started here, so the other calls behave the same with or without OnStart; the SDK
	/// starts its session at this call.
	/// </summary>
	public static void OnStart(string appID, string channelId)
	{
		Debug.Log("TalkingData: OnStart " + appID + " " + channelId);
	}

	public static void OnEvent(string actionId, Dictionary<string, object> parameters)
	{
		Debug.Log("TalkingData: OnEvent " + actionId + " (" + (parameters != null ? parameters.Count : 0) + " values)");
	}
}

public class TDGAAccount
{
	// The account that SetAccount named last.
	public static TDGAAccount TheTDGAAcount;

	readonly string accountId;

	TDGAAccount(string accountId)
	{
		this.accountId = accountId;
	}

	public static TDGAAccount SetAccount(string accountId)
	{
		Debug.Log("TalkingData: SetAccount " + accountId);
		TheTDGAAcount = new TDGAAccount(accountId);
		return TheTDGAAcount;
	}

	public void SetLevel(int level)
	{
		Debug.Log("TalkingData: SetLevel " + accountId + " " + level);
	}
}

public static class TDGAItem
{
	public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency)
	{
		Debug.Log("TalkingData: OnPurchase " + item + " x" + itemNumber + " " + priceInVirtualCurrency);
	}
}

public static class TDGAVirtualCurrency
{
	public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType)
	{
		Debug.Log("TalkingData: OnChargeRequest " + orderId + " " + iapId + " " + currencyAmount + " " + currencyType + " " + virtualCurrencyAmount + " " + paymentType);
	}

	public static void OnChargeSuccess(string orderId)
	{
		Debug.Log("TalkingData: OnChargeSuccess " + orderId);
	}

	public static void OnReward(double virtualCurrencyAmount, string reason)
	{
		Debug.Log("TalkingData: OnReward " + virtualCurrencyAmount + " " + reason);
	}
}
