/*
 * Holds a static isAdult flag that gates two anti-addiction alerts. The three-hour half-income
 * alert and the five-hour no-income alert each pass fixed title, message and button texts to
 * ShowAlert_AA, but only while isAdult is false. IsLogined always reports false.
 */
using UnityEngine;

public class Channel360 {
	/// <summary>
	/// Starts false, so both anti-addiction alerts are raised until something sets this to true.
	/// </summary>
	public static bool isAdult = false;

	public static void Login()
	{
	}

	public static void SetUserInfo(string userInfoJson)
	{
	}
	
	public static void PurchaseGoods(int goodID, int moneyInRMBCents, string goodsName, string orderId, string app_Ext_1)
	{
	}

	public static void SwtichAccount(){
	}
	//防沉迷的调用
	public static void RealNameRegister(){	
	}
	public static void ShowKeyBackAlert(string tips)
	{
	}
	
	public static void ShowAlert_AA_HalfIncome()
	{	
		if(isAdult == false)
			ShowAlert_AA("防沉迷","您的游戏时间超过三小时，进入防沉迷状态，游戏收益将减半，请前往实名注册。" ,"确定","取消");
	}
	
	public static void ShowAlertAA_NoIncome()
	{
		if(isAdult == false)
			ShowAlert_AA("防沉迷","您的游戏时间超过五小时，进入防沉迷状态，游戏收益将变为0，请前往实名注册。","确定","取消");
	}
	
	private static void ShowAlert_AA(string showTitle,string showTips, string showPositiveInfo, string showNegativeInfo)
	{
	}
	
	public static void ShowAlertImpl()
	{
	}
	public static void ExitGame()
	{
	}
	//前置查询
	public static void QueryAntiAddiction()
	{
	}
	
	
	//是否已经登录
	public static bool IsLogined()
	{
		// Constant result; nothing in this class tracks a login.
		return false;
	}
}
