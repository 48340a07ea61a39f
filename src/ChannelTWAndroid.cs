/*
 * Forwards Unity calls to Java methods on the current Android activity: login, account binding,
 * Facebook share, purchase, consume, price and purchase queries, the back-key alert, exiting, and
 * AppsFlyer tracking. Each method takes UnityPlayer.currentActivity through AndroidJavaClass,
 * calls one method on it by name with its arguments, and releases both handles with using blocks.
 * No method returns a value, so any result has to come back to Unity some other way. StartTracking
 * is the only stateful method: a static flag lets it reach Java at most once per process.
 */
using UnityEngine;

public class ChannelTWAndroid {
	/// <summary>
	/// Stays true for the rest of the process once StartTracking has run, so later calls to it
	/// return early.
	/// </summary>
	private static bool isStart = false;
	
	public static void Login()
	{
		// The using blocks dispose the class handle and the activity handle after each call, so no
		// Java reference is kept between calls.
		using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jou = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jou.Call("Login");
			}
		}
	}
	
	public static void Binding()
	{
		using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jou = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jou.Call("Binding");
			}
		}
	}
	
	public static void FBShare(string name, string caption, string description, string url){
		using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jou = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jou.Call("FBShare", name, caption, description, url);
			}
		}		
	}
	
	public static void PurchaseGoods(int goodID, string extraData)
	{
		using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jou = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				// The Java method name is singular ("PurchaseGood"), unlike this C# method, and it
				// gets the id and extraData in that order.
				jou.Call("PurchaseGood", goodID, extraData);
			}
		}			
	}
	
	public static void ConsumeGoods(int goodID)
	{
		using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jou = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				// Also singular on the Java side: "ConsumeGood".
				jou.Call("ConsumeGood", goodID);
			}
		}			
	}
	
	public static void QueryPrice()
	{
		using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jou = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jou.Call("QueryPrice");
			}
		}			
	}
	
	public static void QueryPurchase()
	{
		using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jou = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jou.Call("QueryPurchase");
			}
		}				
	}
	
	public static void ShowKeyBackAlert(string tips)
	{
		using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jou = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jou.Call("ShowKeyBackAlert", tips);
			}
		}			
	}
	
	public static void ExitGame()
	{
		using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jou = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jou.Call("ExitGame");
			}
		}			
	}
	
	public static void EventTracking(string eventName, string eventValue){
		using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jou = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				// The public name EventTracking maps to the Java method "AppsFlyerEventTracking"
				// and passes the name and value strings through unchanged.
				jou.Call("AppsFlyerEventTracking", eventName, eventValue);
			}
		}		
	}
	
	public static void TrackingUserID(string userID){
		using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jou = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				// Maps to the Java method "AppsFlyerUserID".
				jou.Call("AppsFlyerUserID", userID);
			}
		}		
	}
	
	public static void StartTracking(){
		// Repeated calls stop here, so "AppsFlyerStartTracking" is requested once at most.
		if(isStart){
			return;
		}
		
		// The flag is set before the Java call. If that call throws, the flag stays true and no
		// later call tries again.
		isStart = true;
		using (AndroidJavaClass jcu = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jou = jcu.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jou.Call("AppsFlyerStartTracking");
			}
		}		
	}
}
