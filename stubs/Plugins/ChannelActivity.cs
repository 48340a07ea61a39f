// Stand-in for the channel's Java activity (the Unity player's "currentActivity" on the Android
// build), which ChannelTWAndroid calls by method name for sign-in, billing, sharing and tracking.
// Its entry is Handle, the shape of the engine stand-in's hook Engine.JavaCall; the player
// program wires `Engine.JavaCall = ChannelActivity.Handle` and sets the account (user, session,
// type) from its settings. The activity answers as the Java side does, by sending a message to
// the object "LowerAPI" (TaiWanReceiver):
//   "Login" / "Binding"  LoginEvent / BindEvent "user|session|type" (binding makes a guest,
//                        type 0, a member, type 1)
//   "PurchaseGood"       CannelPurchase: nothing is paid (unless a test called PayNextPurchase)
//   "FBShare"            ShareEvent: the share is taken as done (nothing is posted)
//   "ExitGame"           ends the program (exit)
//   others (ConsumeGood, QueryPrice, QueryPurchase, ShowKeyBackAlert, AppsFlyer...) log a line.
using System;
using UnityEngine;

public static class ChannelActivity
{
	public static string user = "";
	public static string session = "";
	public static string type = "";

	// Ends the program on "ExitGame"; the player program may put its own end here.
	public static Action exit = () => Environment.Exit(0);

	static string nextPayment;

	// Test-only: the next "PurchaseGood" is paid and answers FinishedPurchase with these and the
	// good's ID.
	public static void PayNextPurchase(string signedData, string signature, string packageName, string orderId, string iapId)
	{
		nextPayment = string.Join("{}", signedData, signature, packageName, orderId, iapId);
	}

	public static object Handle(string className, string method, object[] args)
	{
		switch (method)
		{
			case "currentActivity":
				// UnityPlayer's static field: the activity itself, which the engine stand-in makes.
				return null;
			case "Login":
				Send("LoginEvent", user + "|" + session + "|" + type);
				return null;
			case "Binding":
				if (type == "0") type = "1";
				Send("BindEvent", user + "|" + session + "|" + type);
				return null;
			case "PurchaseGood":
				Log(method, args);
				if (nextPayment == null)
				{
					Send("CannelPurchase", null);
					return null;
				}
				string paid = nextPayment + "{}" + args[0];
				nextPayment = null;
				Send("FinishedPurchase", paid);
				return null;
			case "FBShare":
				Log(method, args);
				Send("ShareEvent", null);
				return null;
			case "ExitGame":
				Log(method, args);
				exit();
				return null;
			default:
				Log(method, args);
				return null;
		}
	}

	static void Log(string method, object[] args)
	{
		Debug.Log("ChannelActivity: " + method + "(" + string.Join(", ", args ?? new object[0]) + ")");
	}

	static void Send(string message, string arg)
	{
		GameObject receiver = GameObject.Find("LowerAPI");
		if (receiver == null)
		{
			Debug.LogError("ChannelActivity: no object LowerAPI for " + message);
			return;
		}
		if (arg == null) receiver.SendMessage(message);
		else receiver.SendMessage(message, arg);
	}
}
