/*
 * Keeps a client estimate of server time and uses it to regenerate the player's stamina and
 * energy. ReceiveTimeData anchors the clock to the server's millisecond timestamp and starts
 * ticking. Update then runs StaminaTick and EnergyTick, which compare Local_MS with each
 * resource's last-use time. CloseGameTick or Reset only stops the ticking.
 */
using UnityEngine;
using System;

public class GameTimeManager : MonoBehaviour {

	private static GameTimeManager sInstance;

	C_PlayerInfo mPlayerInfo;

	DateTime mServerTime;
	long mServerMS;

	float mOffsetTime;

	bool IsTickCheck;

	long testTime;

	public static GameTimeManager instance
	{
		get{ return sInstance;}
	}

	void Awake()
	{
		sInstance = this;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		TickUpdate ();
	}

	public static long One_Hour = 60 * 60 * 1000;
	public static long One_Day = 24 * One_Hour;
	public const int MS_ONESEC = 1000;
	public const int MS_ONEMIN = 60 * MS_ONESEC;
	public const int MS_OneHOUR = 60 * MS_ONEMIN;
	public const int MS_OneDAY = 24 * MS_OneHOUR;
	public static long Jetlag = 8 * One_Hour;

	public void ReceiveTimeData(C_PlayerInfo playerInfo)
	{
		mPlayerInfo = playerInfo;
		SetServerTime (mPlayerInfo.CurrentTime);
		StartGameTick ();
	}
	
	public DateTime Local_Time
	{
		get {
			
			DateTime castPoint = mServerTime;
			
			return (castPoint.AddSeconds (Time.realtimeSinceStartup - mOffsetTime / 1000f));
		}
	}
	
	public long Local_MS
	{
		get {
			
			// Server time at receipt plus elapsed realtime. If the server sends 1,000,000 at
			// realtime 5 s, mServerMS becomes 995,000, and at 8 s this returns 1,003,000.
			return (mServerMS + (long)(Time.realtimeSinceStartup * 1000));
		}
	}

	void SetServerTime(long time)
	{
		mServerTime = new DateTime (1970, 1, 1);
		mServerTime = mServerTime.AddMilliseconds (time);
		mOffsetTime = Time.realtimeSinceStartup * 1000;
		mServerMS = time - (long)mOffsetTime;
	}
	
	public void StartGameTick()
	{
		IsTickCheck = true;
	}
	
	public void CloseGameTick()
	{
		IsTickCheck = false;
	}
	
	void TickUpdate()
	{
		// Ticks read mPlayerInfo, which ReceiveTimeData assigns before it enables ticking.
		if (!IsTickCheck)
			return;
		
		StaminaTick ();
		EnergyTick ();
	}

	void StaminaTick()
	{
		// Each recovery advances the last-use time by one STAMINA_TIME, so after a long pause
		// every elapsed interval is restored in one frame. The loop stops when the next interval
		// still lies ahead or stamina is full.
		while (mPlayerInfo.Stamina < GameDefine.FULL_STAMINA)
		{
			if(Local_MS > (mPlayerInfo.LastStaminaUseTime + GameDefine.STAMINA_TIME))
			{
				GameData.instance.RecoverStamina();
				mPlayerInfo.LastStaminaUseTime += GameDefine.STAMINA_TIME;
			}
			else
			{
				break;
			}
		}
		
		long sec = 0;
		if(mPlayerInfo.Stamina < GameDefine.FULL_STAMINA)
		{
			// Seconds to the next point, rounded up: a last use of 100,000, an interval of 300,000
			// and a Local_MS of 250,500 give ceil(149.5) = 150.
			sec = (long)Mathf.CeilToInt((mPlayerInfo.LastStaminaUseTime + GameDefine.STAMINA_TIME - Local_MS) / 1000f);
		}
	}

	void EnergyTick()
	{
		while (mPlayerInfo.Energy < GameDefine.FULL_ENERGY)
		{
			if(Local_MS > (mPlayerInfo.LastEnergyUseTime + GameDefine.ENERGY_TIME))
			{
				GameData.instance.RecoverEnergy();
				mPlayerInfo.LastEnergyUseTime += GameDefine.ENERGY_TIME;
			}
			else
			{
				break;
			}
		}
		
		long sec = 0;
		if(mPlayerInfo.Energy < GameDefine.FULL_ENERGY)
		{
			sec = (long)Mathf.CeilToInt((mPlayerInfo.LastEnergyUseTime + GameDefine.ENERGY_TIME - Local_MS) / 1000f);
		}
	}

	public void Reset()
	{
		CloseGameTick();
	}
}
