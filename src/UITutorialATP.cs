/*
 * Runs a tutorial turn bar on which each unit's marker moves toward the end at a speed
 * proportional to its dex. When a marker arrives, UITutorialStage.OnATPReachTheEnd is told the
 * unit's set and camp, and that unit's progress restarts from 0. InitGameObject must run first to
 * create the markers and find highestDex, and StartATP then starts the clock. Each Update advances
 * time in a step that never goes past the next arrival, and while paused the reference time
 * follows the clock so the paused span is skipped.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Per-unit data for the bar; recentProgress runs from 0 up to the highest dex among all units.
/// </summary>
public class TutorialATPInfo
{
    public int set;
    public string icon;
    public int dex;
    public HeroConfig.HERO relatedHero;
    public GameObject relatedATPGO;

    public Actor relatedActor;

    public float recentProgress = 0;

    public TutorialATPInfo(int inputSet, string inputIcon, int inputDex, HeroConfig.HERO inpurHero, Actor inputActor)
    {
        set = inputSet;
        icon = inputIcon;
        dex = inputDex;
        relatedHero = inpurHero;
        relatedActor = inputActor;
    }
}

public class UITutorialATP : MonoBehaviour
{
    /// <summary>
    /// Seconds the fastest unit, whose dex equals highestDex, needs to cross the whole bar.
    /// </summary>
    private const float ATP_REACHEND_TIME = 2.0f;

    public UISprite actionATPBG;
    /// <summary>
    /// Bar length in local units; Awake replaces it with half the screen width minus 92.
    /// </summary>
    private float ATP_LENGTH = (594);

	private GameObject BA_Parent;
    private int highestDex = 0;
    
    private bool atpStarted = false;
    private bool isPause = false;
	private float lastTickTimeSinceLevelLoad = 0;

    private List<TutorialATPInfo> campAInfoListCache = new List<TutorialATPInfo>();
    private List<TutorialATPInfo> campBInfoListCache = new List<TutorialATPInfo>();
    
    public void ClearBattle()
    {
        Destroy(BA_Parent);
    }

    public void Awake()
    {
        // Stretches the background to half the screen width, matching the length set just below.
        Vector3 oldScale = this.actionATPBG.transform.localScale;
        this.actionATPBG.transform.localScale = new Vector3(GameSysInfo.ScreenWorldWidth / 2, oldScale.y, oldScale.z);

        ATP_LENGTH = GameSysInfo.ScreenWorldWidth / 2 - 92;
	}

	public void Update()
	{
		UpdateATP();
	}

	private void UpdateATP()
	{
		if (atpStarted == true)
		{
			if (isPause == false)
			{
                // With highestDex 10, a unit of dex 5 at progress 8 arrives in (10-8)/5*2 = 0.8s;
                // a 0.9s frame then simulates only 0.8s, and the remaining 0.1s is picked up next
                // frame because lastTick moved only 0.8.
                float timeInterval = Time.timeSinceLevelLoad - lastTickTimeSinceLevelLoad;
                float timeToReachEnd = FindOutShortestTimeToReachEnd();
                float timeToSimulate = Mathf.Min(timeInterval, timeToReachEnd);
				lastTickTimeSinceLevelLoad += timeToSimulate;
                
	            UpdateATPProgress(timeToSimulate);
	            UpdateATPGameObejct();
			}
			else
			{
                // Keeps the reference time current so time spent paused is not simulated after
                // Resume.
                lastTickTimeSinceLevelLoad = Time.timeSinceLevelLoad;				
			}
		}
	}

    // 记录这个角色多久能够从开始位置跑到终点位置
    private float FindOutShortestTimeToReachEnd()
    {
        // Starting at 1.0 caps each step at one second and is the result when both lists are
        // empty.
        float shortestTime = 1.0f;
        for (int indexInList = 0; indexInList < campAInfoListCache.Count; indexInList++)
        {
            float timeToReachEnd = (highestDex - campAInfoListCache[indexInList].recentProgress) / campAInfoListCache[indexInList].dex * ATP_REACHEND_TIME;
            shortestTime = Mathf.Min(shortestTime, timeToReachEnd);
        }
        for (int indexInList = 0; indexInList < campBInfoListCache.Count; indexInList++)
        {
            float timeToReachEnd = (highestDex - campBInfoListCache[indexInList].recentProgress) / campBInfoListCache[indexInList].dex * ATP_REACHEND_TIME;
            shortestTime = Mathf.Min(shortestTime, timeToReachEnd);
        }
        return shortestTime;
    }

	private void UpdateATPProgress(float timeToSimulate)
	{
        for (int indexInList = 0; indexInList < campAInfoListCache.Count; indexInList++)
        {
            // Progress grows by dex/2 per second, so a full bar takes 2*highestDex/dex seconds: 4s
            // for dex 5 when highestDex is 10.
            campAInfoListCache[indexInList].recentProgress += timeToSimulate / 2 * campAInfoListCache[indexInList].dex;
        }
        for (int indexInList = 0; indexInList < campBInfoListCache.Count; indexInList++)
        {
            campBInfoListCache[indexInList].recentProgress += timeToSimulate / 2 * campBInfoListCache[indexInList].dex;
        }
	}

	private void UpdateATPGameObejct()
	{
        for (int indexInList = 0; indexInList < campAInfoListCache.Count; indexInList++)
        {
            // Marker x is the fraction of the bar covered: progress 5 of 10 on a 500-unit bar
            // gives 250.
            float newPosition = campAInfoListCache[indexInList].recentProgress / highestDex * ATP_LENGTH;
            Vector3 oldPosition = campAInfoListCache[indexInList].relatedATPGO.transform.localPosition;
            campAInfoListCache[indexInList].relatedATPGO.transform.localPosition = new Vector3(newPosition, oldPosition.y, oldPosition.z);

            if (campAInfoListCache[indexInList].recentProgress - highestDex >= -0.01f) // 加入一个防止精度丢失的0.01
            {
                UITutorialStage.instance.OnATPReachTheEnd(campAInfoListCache[indexInList].set, BATTLE_CAMP.Camp_A);
                campAInfoListCache[indexInList].recentProgress = 0;
            }
        }
        for (int indexInList = 0; indexInList < campBInfoListCache.Count; indexInList++)
        {
            float newPosition = campBInfoListCache[indexInList].recentProgress / highestDex * ATP_LENGTH;
            Vector3 oldPosition = campBInfoListCache[indexInList].relatedATPGO.transform.localPosition;
            campBInfoListCache[indexInList].relatedATPGO.transform.localPosition = new Vector3(newPosition, oldPosition.y, oldPosition.z);

            if (campBInfoListCache[indexInList].recentProgress - highestDex >= -0.01f) // 加入一个防止精度丢失的0.01
            {
                UITutorialStage.instance.OnATPReachTheEnd(campBInfoListCache[indexInList].set, BATTLE_CAMP.Camp_B);
                campBInfoListCache[indexInList].recentProgress = 0;
            }
        }
	}

	public void Pause()
	{
        isPause = true;
	}

	public void Resume()
	{
        isPause = false;
	}
    
    /// <summary>
    /// The reference time starts now, so the first step does not include time spent before the
    /// start.
    /// </summary>
    public void StartATP()
    {
        atpStarted = true;
        lastTickTimeSinceLevelLoad = Time.timeSinceLevelLoad;
    }

    /// <summary>
    /// Creates a new ATPRoot holding one marker per unit; ClearBattle destroys that root. Marker
    /// depth grows by 3 for each marker across both camps, so camp B draws above camp A. highestDex
    /// becomes the largest dex across both lists.
    /// </summary>
    public void InitGameObject(List<TutorialATPInfo> campAInfoList, List<TutorialATPInfo> campBInfoList)
    {
        atpStarted = false;
        isPause = false;
			
        BA_Parent = new GameObject("ATPRoot");
        BA_Parent.transform.parent = this.transform;
        BA_Parent.layer = this.gameObject.layer;
        BA_Parent.transform.localPosition = new Vector3(53, -80, -5);

        int indexUsedTodepth = 0;
        highestDex = 0;

        for (int indexInList = 0; indexInList < campAInfoList.Count; indexInList++)
        {
            GameObject go = HelperTools.NewUI("ATP_CampA");
            go.transform.parent = BA_Parent.transform;
            go.transform.localPosition = Vector3.zero;

            S_BA_ATPHeroScript script = go.GetComponent<S_BA_ATPHeroScript>();
            script.Init(campAInfoList[indexInList].icon, indexUsedTodepth);
            indexUsedTodepth += 3;
            campAInfoList[indexInList].relatedATPGO = go;
            
            if (campAInfoList[indexInList].dex > highestDex)
            {
                highestDex = campAInfoList[indexInList].dex;
            }
        }
        // The caches hold the same TutorialATPInfo objects as the caller's lists, so progress
        // written during updates is visible through the caller's references.
        campAInfoListCache.Clear();
        campAInfoListCache.AddRange(campAInfoList);
        
        for (int indexInList = 0; indexInList < campBInfoList.Count; indexInList++)
        {
            GameObject go = HelperTools.NewUI("ATP_CampB");
            go.transform.parent = BA_Parent.transform;
            go.transform.localPosition = Vector3.zero;

            S_BA_ATPHeroScript script = go.GetComponent<S_BA_ATPHeroScript>();
            script.Init(campBInfoList[indexInList].icon, indexUsedTodepth);
            indexUsedTodepth += 3;
            campBInfoList[indexInList].relatedATPGO = go;

            if (campBInfoList[indexInList].dex > highestDex)
            {
                highestDex = campBInfoList[indexInList].dex;
            }
        }
        campBInfoListCache.Clear();
        campBInfoListCache.AddRange(campBInfoList);
    }
}
