/*
 * Runs a scripted tutorial battle. Awake and Init build a fixed party of six heroes and one boss
 * from config, place them around battlePosi, and hand turn order to theTutorialATP. Each ATP turn
 * reaches OnATPReachTheEnd, which advances actionID, and LongLongActorShowHeroAction builds a
 * hand-made hero action for that step, with HP numbers supplied by theTutorialHPManager. Actors
 * report back through delegates wired in InitUI. Blood, energy, hurt and skill-tip updates land in
 * pooled UI objects under BB_BloodParent, and finished actions advance actionFinishedNum. The two
 * counters decide when the bar pauses and which GuideManager step opens, and guide callbacks
 * continue the script until GuideFinish loads the main scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UITutorialStage : MonoBehaviour {
	
	/// <summary>
	/// Set in Awake, so instance stays null until this component has woken.
	/// </summary>
	static UITutorialStage sInstance = null;
	public static UITutorialStage instance {
		get { return sInstance; }
	}
	
	public GameObject LoadingPanel;
	public UISprite LoadingBG;
	
	public GameObject GameGuide;
	public GameObject GG_Collider;
	
	public GameObject blackScreenRoot;
	
	public GameObject FightMain_Center;
	public GameObject FightMain_Right;
	public GameObject FightMain_Left;
	
	public S_MS_MasterSkillScript masterEnergyScript;
	public GameObject bossHPRoot;
	/// <summary>
	/// Created in F_PrepareFight at battlePosi. Every actor, division marker and AOE particle is
	/// parented here, and AOE centers are offset from its position.
	/// </summary>
	GameObject mBattleParent;
	
	C_PlayerInfo mPlayerInfo;
	
	TutorialStageCameraManager theTutorialStageCameraManager;
	
	SceneConfig.SCENE_INFO mSceneInfo;
	SceneConfig.BATTLE_INFO mBattleInfo;
	
	List<F_HERO_DATA> mCampAHeroList = null;
	List<F_HERO_DATA> mCampBHeroList = null;
	
	F_MASTER_DATA mCampAMasterData = null;
	F_MASTER_DATA mCampBMasterData = null;
	
	/// <summary>
	/// Keyed by formation set, not by list index. The named actor fields and every UI and hit
	/// handler look actors up by set, so a missing set throws KeyNotFoundException.
	/// </summary>
	Dictionary<int, Actor> campAActorDict = new Dictionary<int, Actor>();
	Dictionary<int, Actor> campBActorDict = new Dictionary<int, Actor>();
	MasterActor campAMasterActor = null;
	MasterActor campBMasterActor = null;
	
	/// <summary>
	/// Filled in F_PrepareFight from the camp dictionaries and handed to the ATP entries in
	/// InitATP. ChaosActor is also the object the seal effect hides.
	/// </summary>
	Actor AresActor;
	Actor AthenaActor;
	Actor HephaestusActor;
	Actor PoseidonActor;
	Actor ArtemisActor;
	Actor ZeusActor;
	Actor ChaosActor;
	
	/// <summary>
	/// Config records filled by PrepareHero. InitATP pairs each record with the matching actor
	/// field.
	/// </summary>
	HeroConfig.HERO AresHero;
	HeroConfig.HERO AthenaHero;
	HeroConfig.HERO HephaestusHero;
	HeroConfig.HERO PoseidonHero;
	HeroConfig.HERO ArtemisHero;
	HeroConfig.HERO ZeusHero;
	HeroConfig.HERO ChaosHero;
	
	public UITutorialATP theTutorialATP;
	
	/// <summary>
	/// Holds the tutorial's HP bookkeeping. GetDamageInfo and GetHealInfo take a camp, a set and an
	/// amount, and return the affected, current and max HP used to build each hit receiver.
	/// </summary>
	TutorialHPManager theTutorialHPManager = new TutorialHPManager();
	
	void Awake(){
		sInstance = this;
		// The camera manager is added to the main camera at runtime. AfterGuide101 later drives it
		// into the fight view.
		theTutorialStageCameraManager = Camera.main.gameObject.AddComponent<TutorialStageCameraManager>();
		mPlayerInfo = GameData.instance.PlayerInfo;
		// The screen stays black until guide 101 closes and AfterGuide101 turns it off.
		blackScreenRoot.SetActive(true);
		theTutorialHPManager.Init();
		
		FightMain_Right.transform.localPosition = GameSysInfo.ScreenRightPos;
		FightMain_Left.transform.localPosition = GameSysInfo.ScreenLeftPos;
	}
	
	public void Init(){
		// Scene 6 and the first entry of its battle list are stored in fields here.
		mSceneInfo = SceneConfig.GetSceneInfo(6);
	    mBattleInfo = mSceneInfo.BattleList[0];
		
		// Guide 101 opens first, and its callback AfterGuide101 builds the battle UI. That UI
		// needs the blood dictionaries, hero lists and actors prepared by the calls below.
		GuideManager.instance.CheckGuide(101,false,AfterGuide101);
		
		// Order matters here. BattleBloodInit creates the dictionaries and queues the UI handlers
		// use. PrepareHero and PrepareCampHeroData fill the configs and lists, F_PrepareFight
		// needs those lists to spawn actors, and InitATP needs both the configs and the actors.
		BattleBloodInit();
		
		PrepareHero();
		PrepareCampHeroData();
		F_PrepareFight();
		
		InitATP();
	}
	
	/// <summary>
	/// Runs when guide 101 closes: it builds the UI and lifts the black screen, then moves the
	/// camera to the fight view.
	/// </summary>
	void AfterGuide101(){
		InitUI();
		Debug.Log("AfterGuide101 called");
		blackScreenRoot.SetActive(false);
		// The second argument is the fixed camera point minus battlePosi. With battlePosi at
		// (-15.93, 0.67, -1.42) it works out to (16.08, 8.42, 3.295).
		theTutorialStageCameraManager.ChangeToFightState(battlePosi,new Vector3(0.15f,9.09f,1.875f) - battlePosi,new Vector3(16.7f,258.1f,357.6f));
	}
	
	/// <summary>
	/// Follows the camera's move into the fight view. It opens guide 103, sends the Camp A master
	/// its init data with both actor dictionaries, and routes the master's skill hits to
	/// DisposeShowSkillHitReceive.
	/// </summary>
	public void CameraInitOver(){
		Debug.Log("CameraInitOver");
		GuideManager.instance.CheckGuide(103, false, AfterGuide103);
		SHOW_UI_MASTER_INIT_DATA uiMasterInit = new SHOW_UI_MASTER_INIT_DATA(BATTLE_CAMP.Camp_A, 0);
		campAMasterActor.ReceiveMasterInitData(uiMasterInit, campAActorDict, campBActorDict, mBattleParent);
		campAMasterActor.Delegate_SendShowSkillHitReceive = DisposeShowSkillHitReceive;
	}
	
	void AfterGuide103(){
		Debug.Log("AfterGuide103 called");
		// The tutorial turn order starts only once guide 103 has closed.
		theTutorialATP.StartATP();
	}
	
	void AfterGuide105(){
		theTutorialATP.Resume();
	}
	
	void AfterGuide106(){
		// Plays the ninth step, which OnATPReachTheEnd held back, using the set and camp it cached
		// at that turn.
		LongLongActorShowHeroAction(actionSetCache,actionCampCache);
	}
	
	/// <summary>
	/// Builds a master skill by hand. Skill 100002 hits Camp B set 4 as an All-mode magic attack
	/// for a random 10000 to 19999, since int Random.Range excludes the max. The amount goes
	/// through theTutorialHPManager, and the bar resumes afterwards.
	/// </summary>
	void AfterGuide107(){
		SHOW_MASTER_ACTION showMA = new SHOW_MASTER_ACTION(0,BATTLE_CAMP.Camp_A);
			showMA.MasterSkill = new SHOW_MASTER_SKILL(BATTLE_CAMP.Camp_A,100002);
			SHOW_SKILL_HIT showMastShit = new SHOW_SKILL_HIT(100002);
			showMastShit.MainHit = new SHOW_HIT_POINT(0);
				TutorialHeroHP t_thp = theTutorialHPManager.GetDamageInfo(BATTLE_CAMP.Camp_B,4,UnityEngine.Random.Range(10000,20000));
				SHOW_HIT_RECEIVER showMShit = CreateHitReceiver(true,100002,4,t_thp.affactHP,t_thp.recentHP,t_thp.maxHP,HERO_STATE_TYPE.Normal,HERO_BEHIVOUR_TYPE.Hurt,BATTLE_CAMP.Camp_A);
				showMShit.HitProperty = HURT_PROPERTY.Null;
				showMastShit.MainHit.HitReceiverList.Add(showMShit);
				showMastShit.MainHit.Camp = BATTLE_CAMP.Camp_B;
				showMastShit.MainHit.MajorSet = 4;
				showMastShit.MainHit.AttackMode = S_ATTACK_MODE.All;
				showMastShit.MainHit.SkillType = SKILL_TYPE.Magic;
			showMA.MasterSkill.SkillHitList.Add(showMastShit);
		campAMasterActor.ReceiveShowMasterAction(showMA);
		theTutorialATP.Resume();
	}
	
	void AfterGuide110(){
		StartCoroutine(DelayedCreateCardEffect());
	}
	
	IEnumerator DelayedCreateCardEffect(){
		// Seal effect on the boss: a 2-second camera shake plus a particle that is destroyed after
		// 1.8 seconds.
		ShakeCamera.AttachShakeCamera(2F, 10);
        GameObject skillParticle = HelperTools.NewSkillParticle("skill_Boss_Seal");
        // The particle is first parented to ChaosActor with zero local offset and rotation so it
        // takes the boss's position. It is then moved to ChaosActor's parent. Assigning
        // transform.parent keeps the world position, so the effect stays put when the boss is
        // hidden.
        skillParticle.transform.parent = ChaosActor.transform;
        skillParticle.transform.localPosition = new Vector3(0, 0, 0);
        skillParticle.transform.localEulerAngles = new Vector3(0, 0, 0);
        skillParticle.transform.parent = ChaosActor.transform.parent;
		skillParticle.transform.localScale = new Vector3(1f,1f,1f);
        Destroy(skillParticle,1.8F);
		
		// Timeline: the boss disappears at 1 second and guide 112 opens at 2 seconds.
		yield return new WaitForSeconds(1F);
		
		ChaosActor.gameObject.SetActive(false);
		
		yield return new WaitForSeconds(1F);
		
		After110EffectOver();
	}
	
	void After110EffectOver(){
		GuideManager.instance.CheckGuide(112,false,AfterGuide112);
	}
	
	void AfterGuide112(){
		// When guide 112 closes, control goes straight to the finish path through AfterGuide114.
		AfterGuide114();
	}
	
	void AfterGuide114(){
		GuideFinish();
	}
	
	
	public void OnGuide105Triggered(){
		// Marks the unit at Camp B set 1. That set exists only after CreateHealingCrystal has
		// added it; otherwise the dictionary lookup throws.
		Debug.Log("OnGuide105Triggered called");
		GameObject go = HelperTools.NewSceneObj("target_golden");
		go.transform.parent = campBActorDict[1].mFxMid;
		go.transform.localPosition = new Vector3(0,0,0);
		go.transform.localEulerAngles = new Vector3(0,0,0);
	}
	
	public void OnGuide107Triggered(){
		masterEnergyScript.UseMasterEnergy(0);
	}
	
	void GuideFinish(){
		// Destroying BB_BloodParent also removes every blood bar and pooled value or tip object
		// created under it. This happens before the main scene load starts.
		Destroy(BB_BloodParent);
		LoadingManager.instance.StartLoadScene(SCENE_TYPE.MainScene,false);
	}
	
	
	//****************************** 交换教学对话开始 *******************************//
	
	//战斗相关 开始
	Vector3 battlePosi = new Vector3(-15.93f,0.67f,-1.42f);
	//newV = -15.93,0.67,-1.42
	//rot = 16.7,258.1,357.6 
	
	//教学用英雄配置
	void PrepareHero(){
		// Each key must exist in HeroConfig.HeroDict or the indexer throws. The same IDs appear as
		// card ItemIDs in PrepareCampHeroData.
		AresHero = HeroConfig.HeroDict[5201];
		AthenaHero = HeroConfig.HeroDict[5002];
		HephaestusHero = HeroConfig.HeroDict[5202];
		PoseidonHero = HeroConfig.HeroDict[5101];
		ArtemisHero = HeroConfig.HeroDict[5501];
		ZeusHero = HeroConfig.HeroDict[5601];
		ChaosHero = HeroConfig.HeroDict[6001];
	}
	
	//双方阵营数据
	void PrepareCampHeroData(){
		// Camp A holds six heroes and Camp B one boss. F_PrepareFight and the named actor fields
		// expect Camp A sets 0 to 5 and Camp B set 4.
		mCampAHeroList = new List<F_HERO_DATA>();
		mCampBHeroList = new List<F_HERO_DATA>();
		
		mCampAHeroList.Add(new F_HERO_DATA(0,100,new C_Card{ItemID = 5201},1));
		mCampAHeroList.Add(new F_HERO_DATA(1,100,new C_Card{ItemID = 5002},1));
		mCampAHeroList.Add(new F_HERO_DATA(2,100,new C_Card{ItemID = 5202},1));
		mCampAHeroList.Add(new F_HERO_DATA(3,100,new C_Card{ItemID = 5101},1));
		mCampAHeroList.Add(new F_HERO_DATA(4,100,new C_Card{ItemID = 5501},1));
		mCampAHeroList.Add(new F_HERO_DATA(5,100,new C_Card{ItemID = 5601},1));
		
		mCampBHeroList.Add(new F_HERO_DATA(4,100,new C_Card{ItemID = 6001},3));
		
		// The player's weapon lists are copied into new lists. Adding the tutorial weapon and
		// overwriting equipped slots therefore changes only these copies, not mPlayerInfo's own
		// lists.
		C_Weapons weapons = new C_Weapons();
		weapons.EquippedIDs = new List<int>();
		weapons.EquippedIDs.AddRange(mPlayerInfo.Weapons.EquippedIDs);
		weapons.WeaponAbility = mPlayerInfo.Weapons.WeaponAbility;
		weapons.Weapons = new List<C_Weapon>();
		weapons.Weapons.AddRange(mPlayerInfo.Weapons.Weapons);
		C_Weapon tutorialWeapon = new C_Weapon();
		tutorialWeapon.ItemID = 2;
		tutorialWeapon.LV = 1;
		tutorialWeapon.Exp = 0;
		tutorialWeapon.Equipped = true;
		weapons.Weapons.Add(tutorialWeapon);
		// Slots 0 and 4 are overwritten in place, so the copied EquippedIDs must hold at least
		// five entries or this throws ArgumentOutOfRangeException.
		weapons.EquippedIDs[0] = 2;
		weapons.EquippedIDs[4] = 1006;
		
		mCampAMasterData = new F_MASTER_DATA(mPlayerInfo.ID, mPlayerInfo.Lv, mPlayerInfo.IsMale, weapons, new PROPERTY_VALUE(), 0, true);
		// Camp B has no master. F_PrepareFight spawns a master only for Camp A, and only when that
		// data is non-null.
		mCampBMasterData = null;
	}
	
	//为单位实例化战位
	void F_PrepareFight(){
		mBattleParent = new GameObject("mBattleParent");
		mBattleParent.transform.position = battlePosi;
		campAActorDict = new Dictionary<int, Actor>();
		campBActorDict = new Dictionary<int, Actor>();
		
		Camera gameCamera = camera;
		Camera uiCamera = Camera.main;
		
		//分割线
		GameObject go;
		// The division markers sit 5.8 units either side of battlePosi on x and are snapped to the
		// ground. With battlePosi.x at -15.93 they land at x = -10.13 and x = -21.73.
		go = HelperTools.NewSceneObj("Division_Left");
		go.transform.parent = mBattleParent.transform;
		Vector3 v3 = battlePosi + new Vector3(5.8f,0,0);
		go.transform.position = HelperTools.GetGroundPoint(v3);
		go = HelperTools.NewSceneObj("Division_Right"); 
		go.transform.parent = mBattleParent.transform;
		v3 = battlePosi + new Vector3(-5.8f,0,0);
		go.transform.position = HelperTools.GetGroundPoint(v3);
		
		// Each hero is named from its set plus one, so set 0 becomes A_1. It faces -90 degrees on
		// y and stands at its CampAList slot offset by battlePosi. Dictionary.Add throws if two
		// entries share a set.
		for(int i=0;i<mCampAHeroList.Count;i++){
			F_HERO_DATA heroData = mCampAHeroList[i];
			Actor heroActor = GameMain.instance.NewHero(heroData.Card.ItemID, heroData.Card.InstanceID, ACTOR_STATUS.Fight);
			heroActor.Self_Tf.name = "A_" + (heroData.Set + 1);
			heroActor.Self_Tf.parent = mBattleParent.transform;
			heroActor.Self_Tf.eulerAngles = new Vector3(0, -90, 0);
			heroActor.Self_Tf.position = HelperTools.GetGroundPoint(FormationConfig.CampAList[heroData.Set] + battlePosi);
			campAActorDict.Add(heroData.Set, heroActor);
		}
		
		// These lookups require Camp A sets 0 through 5 to be present.
		AresActor = campAActorDict[0];
		AthenaActor = campAActorDict[1];
		HephaestusActor = campAActorDict[2];
		PoseidonActor = campAActorDict[3];
		ArtemisActor = campAActorDict[4];
		ZeusActor = campAActorDict[5];
		// Camp B units face the opposite way (90 degrees) and are scaled 2.5 times. ChaosActor
		// expects the boss at set 4.
		for(int i=0;i<mCampBHeroList.Count;i++){
			F_HERO_DATA heroData = mCampBHeroList[i];
			Actor heroActor = null;
			heroActor = GameMain.instance.NewHero(heroData.Card.ItemID, heroData.Card.InstanceID, ACTOR_STATUS.Fight);
			heroActor.Self_Tf.name = "B_" + (heroData.Set + 1);
			heroActor.Self_Tf.parent = mBattleParent.transform;
			heroActor.Self_Tf.eulerAngles = new Vector3(0, 90, 0);
			heroActor.Self_Tf.position = HelperTools.GetGroundPoint(FormationConfig.CampBList[heroData.Set] + battlePosi);
			heroActor.Self_Tf.localScale = new Vector3(2.5f,2.5f,2.5f);
			campBActorDict.Add(heroData.Set, heroActor);
		}
		ChaosActor = campBActorDict[4];
		
		if(mCampAMasterData != null){
			campAMasterActor = GameMain.instance.NewMaster(mCampAMasterData, ACTOR_STATUS.Fight);
			campAMasterActor.Self_Tf.name = "Leader_A";
			campAMasterActor.Self_Tf.parent = mBattleParent.transform;
			campAMasterActor.Self_Tf.eulerAngles = new Vector3(0, -45, 0);
			// Index 6 of CampAList is the master's slot, one past the six hero sets.
			campAMasterActor.Self_Tf.position = HelperTools.GetGroundPoint(FormationConfig.CampAList[6] + battlePosi);
		}
		
		F_CAMP_DATA battleInitData = new F_CAMP_DATA();
		battleInitData.BattleType = BATTLE_TYPE.PVE_Type;
		battleInitData.Seed = 0;
		battleInitData.CampAHeroList = mCampAHeroList;
		battleInitData.CampBHeroList = mCampBHeroList;
		battleInitData.CampAMaster = mCampAMasterData;
		battleInitData.CampBMaster = mCampBMasterData;
		battleInitData.CampABasePct = 100;
		battleInitData.CampBBasePct = 100;
		battleInitData.CampAForcePct = 100;
		battleInitData.CampBForcePct = 100;
	}
	
	/// <summary>
	/// Each blood bar is created and registered in the blood dictionary before ReceiveHeroInitData
	/// runs. That way DisposeHeroInitData and the other handlers can find the bar by camp and set.
	/// </summary>
	private void InitUI(){
		// 修改血条杂波
		for(int i=0;i<mCampAHeroList.Count;i++){
			F_HERO_DATA heroData = mCampAHeroList[i];
			S_FM_HeroBloodScript hb = BB_GetHeroBlood(mCampAHeroList[i].Set, BATTLE_CAMP.Camp_A);
			hb.Init(campAActorDict[heroData.Set].mFxTop,camera,Camera.main,heroData.Card);
			
			// The first hero starts with 150000 HP and the rest with 100000. The fourth
			// constructor argument is true only for i 0 and 1.
			int proValue = i < 1 ? 150000 : 100000;
			SHOW_UI_HERO_INIT_DATA uiInit = new SHOW_UI_HERO_INIT_DATA(heroData.Set, BATTLE_CAMP.Camp_A, heroData.HeroType, i < 2 ? true : false, proValue, proValue, 0, 2);
			// All seven delegates are assigned before ReceiveHeroInitData is called, so anything
			// the actor reports from then on reaches this stage.
			campAActorDict[heroData.Set].Delegate_UISendHeroInitData = DisposeHeroInitData;
			campAActorDict[heroData.Set].Delegate_UISendHeroBloodData = DisposeHeroBloodData;
            campAActorDict[heroData.Set].Delegate_UISendHeroHurtData = FM_DisposeHeroHurtData;
            campAActorDict[heroData.Set].Delegate_UISendHeroSkillTips = FM_DisposeSkillTipsData;
            campAActorDict[heroData.Set].Delegate_UISendHeroEnergyData = DisposeHeroEnergyData;
			campAActorDict[heroData.Set].Delegate_SendMasterHeroActionFinish = OnActionFinished;
			campAActorDict[heroData.Set].Delegate_SendShowSkillHitReceive = DisposeShowSkillHitReceive;
			campAActorDict[heroData.Set].ReceiveHeroInitData(uiInit, campAActorDict, campBActorDict, null, null, mBattleParent);
		}
		
		for(int i=0;i<mCampBHeroList.Count;i++){
			F_HERO_DATA heroData = mCampBHeroList[i];
			// The boss uses the large boss HP bar under bossHPRoot rather than a bar following its
			// head, and it starts at 300000 of 300000 HP.
			S_FM_HeroBloodScript hb = BB_GetBossBlood(mCampBHeroList[i].Set, BATTLE_CAMP.Camp_B);
			SHOW_UI_HERO_INIT_DATA uiInit = new SHOW_UI_HERO_INIT_DATA(heroData.Set, BATTLE_CAMP.Camp_B, heroData.HeroType, false, 300000, 300000, 3, 3);
			campBActorDict[heroData.Set].Delegate_UISendHeroInitData = DisposeHeroInitData;
			campBActorDict[heroData.Set].Delegate_UISendHeroBloodData = DisposeHeroBloodData;
			campBActorDict[heroData.Set].Delegate_UISendHeroHurtData = FM_DisposeHeroHurtData;
			campBActorDict[heroData.Set].Delegate_UISendHeroSkillTips = FM_DisposeSkillTipsData;
			campBActorDict[heroData.Set].Delegate_UISendHeroEnergyData = DisposeHeroEnergyData;
			campBActorDict[heroData.Set].Delegate_SendMasterHeroActionFinish = OnActionFinished;
			campBActorDict[heroData.Set].Delegate_SendShowSkillHitReceive = DisposeShowSkillHitReceive;
			campBActorDict[heroData.Set].ReceiveHeroInitData(uiInit, campAActorDict, campBActorDict, null, null, mBattleParent);
		}
		
		// Starts the master energy bar at zero. OnATPReachTheEnd raises it over steps 1 to 8.
		Delegate_SendStartMasterEnergy(0);
	}
	
	//战斗需要的血条相关
	GameObject BB_BloodParent;
	/// <summary>
	/// Blood bars by set for each camp. All the UI handlers read them, and Dictionary.Add in the
	/// two creators throws on a repeated set.
	/// </summary>
	Dictionary<int,S_FM_HeroBloodScript> BB_CampABloodDict;
	Dictionary<int,S_FM_HeroBloodScript> BB_CampBBloodDict;
	
	/// <summary>
	/// Free lists for reusable floating UI. The Get methods dequeue and reactivate an object or
	/// create one, and the Return methods deactivate and enqueue it.
	/// </summary>
	Queue<S_FM_AffectValueScript> FM_AffectValueQueue;
	Queue<S_FM_ShowTipsScript> FM_ShowTipsQueue;
	Queue<S_FM_SkillTipsScript> FM_SkillTipsQueue;
	
	//初始化
	void BattleBloodInit(){
		// Parent for blood bars and floating tips. It sits under FightMain_Center, at local origin
		// and on the same layer.
		BB_BloodParent = new GameObject("BB_BloodParent");
		BB_BloodParent.transform.parent = this.FightMain_Center.transform;
		BB_BloodParent.layer = FightMain_Center.layer;
		BB_BloodParent.transform.localPosition = Vector3.zero;
		
		BB_CampABloodDict = new Dictionary<int,S_FM_HeroBloodScript>();
		BB_CampBBloodDict = new Dictionary<int,S_FM_HeroBloodScript>();
		
		FM_AffectValueQueue = new Queue<S_FM_AffectValueScript>();
		FM_ShowTipsQueue = new Queue<S_FM_ShowTipsScript>();
		FM_SkillTipsQueue = new Queue<S_FM_SkillTipsScript>();
	}
	
	//创建血条
	S_FM_HeroBloodScript BB_GetHeroBlood(int set,BATTLE_CAMP camp){
		// Every new bar is parented under BB_BloodParent and filed in the dictionary for its camp.
		GameObject go = HelperTools.NewUI("FM_HeroBlood");
		go.transform.parent = BB_BloodParent.transform;
		S_FM_HeroBloodScript theScript = go.GetComponent<S_FM_HeroBloodScript>();
		if(camp == BATTLE_CAMP.Camp_A){
			BB_CampABloodDict.Add(set,theScript);
		}else{
			BB_CampBBloodDict.Add(set,theScript);
		}
		return theScript;
	}
	
	S_FM_HeroBloodScript BB_GetBossBlood(int set,BATTLE_CAMP camp){
		// The boss bar sits at the local origin of bossHPRoot, gets its level and name labels set,
		// and is filed in the same camp dictionaries as hero bars.
		GameObject go = HelperTools.NewUI("FM_BossHP");
		go.transform.parent = bossHPRoot.transform;
		go.transform.localPosition = new Vector3(0,0,0);
		S_FM_HeroBloodScript theScript = go.GetComponent<S_FM_HeroBloodScript>();
		theScript.bossLvLabel.text = "100";
		theScript.bossNameLabel.text = "卡洛斯";
		if(camp == BATTLE_CAMP.Camp_A){
			BB_CampABloodDict.Add(set,theScript);
		}else{
			BB_CampBBloodDict.Add(set,theScript);
		}
		return theScript;
	}
	
	
	//教学用行动条
	private void InitATP(){
		// Camp A entries use sets 0 to 5 and the boss uses set 4, matching the keys of the actor
		// dictionaries. Each entry's third number differs per unit, from 1050 up to 2000.
		List<TutorialATPInfo> campATAP = new List<TutorialATPInfo>();
		List<TutorialATPInfo> campBTAP = new List<TutorialATPInfo>();
		
		TutorialATPInfo taAresATAP = new TutorialATPInfo(0,"5201H",1150,AresHero,AresActor);
		TutorialATPInfo taAthenaATAP = new TutorialATPInfo(1,"5002H",1100,AthenaHero,AthenaActor);
		TutorialATPInfo taHephaestusATAP = new TutorialATPInfo(2,"5202H",1050,HephaestusHero,HephaestusActor);
		TutorialATPInfo taPoseidonATAP = new TutorialATPInfo(3,"5101H",1200,PoseidonHero,PoseidonActor);
		TutorialATPInfo taArtemisATAP = new TutorialATPInfo(4,"5301H",1500,ArtemisHero,ArtemisActor);
		TutorialATPInfo taZeusATAP = new TutorialATPInfo(5,"5601H",1250,ZeusHero,ZeusActor);
		
		TutorialATPInfo taChaosATAP = new TutorialATPInfo(4,"6001H",2000,ChaosHero,ChaosActor);
		
		campATAP.Add(taAresATAP);
		campATAP.Add(taAthenaATAP);
		campATAP.Add(taHephaestusATAP);
		campATAP.Add(taPoseidonATAP);
		campATAP.Add(taArtemisATAP);
		campATAP.Add(taZeusATAP);
		
		campBTAP.Add(taChaosATAP);
		
		theTutorialATP.InitGameObject(campATAP,campBTAP);
	}
	
	//教学用战斗动画用变量
	int actionID = 0;
	
	/// <summary>
	/// Hold the set and camp of the turn that triggered guide 106 so AfterGuide106 can play it once
	/// the guide closes. actionID above counts turns across both OnATPReachTheEnd overloads.
	/// </summary>
	int actionSetCache = 0;
	BATTLE_CAMP actionCampCache;
	//双方角色展示动作使用的方法
	void LongLongActorShowHeroAction(int ActionSet ,BATTLE_CAMP ActionCamp){
		// Builds one complete action for the current actionID and sends it to the acting actor.
		// The action covers skill choice, target, one or more hit receivers with HP from
		// theTutorialHPManager, and the round-over energy.
		F_HERO_DATA ActionHeroDate = ActionCamp == BATTLE_CAMP.Camp_A ? GetHeroDate(BATTLE_CAMP.Camp_A,ActionSet): GetHeroDate(BATTLE_CAMP.Camp_B,ActionSet);
		SHOW_HERO_ACTION showHeroAction = new SHOW_HERO_ACTION(actionID, ActionSet, ActionCamp);
		HeroConfig.HERO heroFind = HeroConfig.HeroDict[ActionHeroDate.Card.ItemID];
		showHeroAction.UseEnergy = false;
		int skillID = heroFind.NormalSkillId;
		// Steps use the normal attack by default. Step 1 and steps 8 onward use the hero's first
		// active skill, and step 8 replaces it with skill 21345. For example, actionID 5 keeps
		// NormalSkillId while actionID 10 takes ActiveSkillList[0].
		if(actionID >= 8 || actionID == 1){
			skillID = heroFind.ActiveSkillList[0];
			if(actionID == 8){
				skillID = 21345;
			}
		}
		SkillConfig.SKILL skillFind = SkillConfig.SkillDict[skillID];
		// The last argument is true when the skill's Range is Remote.
		SHOW_HERO_SKILL showHeroSkill = new SHOW_HERO_SKILL(ActionSet, ActionCamp, skillID, false, skillFind.Range == S_RANGE_TYPE.Remote);
		SHOW_SKILL_HIT showSkillHit = new SHOW_SKILL_HIT(skillID);
		showSkillHit.MainHit = new SHOW_HIT_POINT(0);
		
		// By default the action hits the other camp: a Camp A actor targets Camp B set 4, and a
		// Camp B actor targets Camp A set 0.
		BATTLE_CAMP CampToAffect = ActionCamp == BATTLE_CAMP.Camp_A ? BATTLE_CAMP.Camp_B: BATTLE_CAMP.Camp_A;
		F_HERO_DATA HeroDateToAffect = ActionCamp == BATTLE_CAMP.Camp_A ? GetHeroDate(BATTLE_CAMP.Camp_B,4): GetHeroDate(BATTLE_CAMP.Camp_A,0);
		
		//是否为治疗
		if(actionID == 8){
			CampToAffect = BATTLE_CAMP.Camp_B;
			HeroDateToAffect = GetHeroDate(BATTLE_CAMP.Camp_B,4);
		}
		// Step 9 targets the unit at Camp B set 1.
		if(actionID == 9){
			HeroDateToAffect = GetHeroDate(BATTLE_CAMP.Camp_B,1);
		}
		//为阿瑞斯时
		if(actionID == 14){
			// Step 14 keeps Camp A as the affected camp for its team-wide revive.
			CampToAffect = BATTLE_CAMP.Camp_A;
		}
		
		// Steps 2 to 7 deal 10000 to 19999 to Camp B set 4 with alternating element tags: 2 and 3
		// Light, 4 and 6 Ice, 5 and 7 Fire.
		if(actionID>1 && actionID<8){
			TutorialHeroHP THP = theTutorialHPManager.GetDamageInfo(BATTLE_CAMP.Camp_B,4,UnityEngine.Random.Range(10000,20000));
			SHOW_HIT_RECEIVER showHitReceiver = CreateHitReceiver(false,skillFind.ID,HeroDateToAffect.Set,THP.affactHP,THP.recentHP,THP.maxHP,HERO_STATE_TYPE.Normal,HERO_BEHIVOUR_TYPE.Hurt,ActionCamp);
			if(actionID == 2){
				showHitReceiver.HitProperty = HURT_PROPERTY.Light;
			}else if(actionID == 3){ 
				showHitReceiver.HitProperty = HURT_PROPERTY.Light;
			}else if(actionID == 4){
				showHitReceiver.HitProperty = HURT_PROPERTY.Ice;
			}else if(actionID == 5){
				showHitReceiver.HitProperty = HURT_PROPERTY.Fire;
			}else if(actionID == 6){
				showHitReceiver.HitProperty = HURT_PROPERTY.Ice;
			}else if(actionID == 7){
				showHitReceiver.HitProperty = HURT_PROPERTY.Fire;				
			}
			showSkillHit.MainHit.HitReceiverList.Add(showHitReceiver);
		}else if(actionID == 8){
			// Step 8 heals Camp B set 4 by 40000 to 49999 through GetHealInfo.
			TutorialHeroHP THP = theTutorialHPManager.GetHealInfo(BATTLE_CAMP.Camp_B,4,UnityEngine.Random.Range(40000,50000));
			SHOW_HIT_RECEIVER showHitReceiver = CreateHitReceiver(false,skillFind.ID,HeroDateToAffect.Set,THP.affactHP,THP.recentHP,THP.maxHP,HERO_STATE_TYPE.Normal,HERO_BEHIVOUR_TYPE.Hurt,ActionCamp);
			showSkillHit.MainHit.HitReceiverList.Add(showHitReceiver);
		}else if(actionID == 1){
			// Step 1 hits all six Camp A sets, 0 to 5, with Fire for 50000 to 59999 each.
			for(int i=0;i<6;i++){
				TutorialHeroHP THP = theTutorialHPManager.GetDamageInfo(BATTLE_CAMP.Camp_A,i,UnityEngine.Random.Range(50000,60000));
				SHOW_HIT_RECEIVER showHitReceiver = CreateHitReceiver(true,skillFind.ID,i,THP.affactHP,THP.recentHP,THP.maxHP,HERO_STATE_TYPE.Normal,HERO_BEHIVOUR_TYPE.Hurt,ActionCamp);
				showHitReceiver.HitProperty = HURT_PROPERTY.Fire;
				showSkillHit.MainHit.HitReceiverList.Add(showHitReceiver);
			}
		}else if(actionID == 9){
			// Step 9 hits Camp B set 1 for 30000 to 34999 and sets that unit's final state to Die.
			TutorialHeroHP THP = theTutorialHPManager.GetDamageInfo(BATTLE_CAMP.Camp_B,1,UnityEngine.Random.Range(30000,35000));
			SHOW_HIT_RECEIVER showHitReceiver = CreateHitReceiver(true,skillFind.ID,1, THP.affactHP,THP.recentHP,THP.maxHP,HERO_STATE_TYPE.Die,HERO_BEHIVOUR_TYPE.Hurt,ActionCamp);
			showHitReceiver.HitProperty = HURT_PROPERTY.Light;
			showSkillHit.MainHit.HitReceiverList.Add(showHitReceiver);
		}else if(actionID == 14){
			// Step 14 heals all six Camp A sets by 30000 to 39999 with the Revive behaviour.
			for(int i=0;i<6;i++){
				TutorialHeroHP THP = theTutorialHPManager.GetHealInfo(BATTLE_CAMP.Camp_A,i,UnityEngine.Random.Range(30000,40000));
				SHOW_HIT_RECEIVER showHitReceiver = CreateHitReceiver(true,skillFind.ID,i,THP.affactHP,THP.recentHP,THP.maxHP, HERO_STATE_TYPE.Normal,HERO_BEHIVOUR_TYPE.Revive,ActionCamp);
				showSkillHit.MainHit.HitReceiverList.Add(showHitReceiver);
			}
		}else{
			// Any other step deals 40000 to 49999 to the default target in the opposite camp.
			// Steps 10, 13 and 15 are Fire, 11 is Light and 12 is Ice; the rest keep the
			// receiver's default.
			TutorialHeroHP THP = theTutorialHPManager.GetDamageInfo(ActionCamp == BATTLE_CAMP.Camp_A ? BATTLE_CAMP.Camp_B: BATTLE_CAMP.Camp_A,HeroDateToAffect.Set,UnityEngine.Random.Range(40000,50000));
			SHOW_HIT_RECEIVER showHitReceiver = CreateHitReceiver(true,skillFind.ID,HeroDateToAffect.Set,THP.affactHP,THP.recentHP,THP.maxHP,HERO_STATE_TYPE.Normal,HERO_BEHIVOUR_TYPE.Hurt,ActionCamp);
			if(actionID == 10){
				showHitReceiver.HitProperty = HURT_PROPERTY.Fire;
			}
			if(actionID == 11){
				showHitReceiver.HitProperty = HURT_PROPERTY.Light;
			}else if(actionID == 12){
				showHitReceiver.HitProperty = HURT_PROPERTY.Ice;
			}else if(actionID == 13){
				showHitReceiver.HitProperty = HURT_PROPERTY.Fire;
			}else if(actionID == 15){
				showHitReceiver.HitProperty = HURT_PROPERTY.Fire;
			}
			showSkillHit.MainHit.HitReceiverList.Add(showHitReceiver);
		}
		
		// The main hit's camp and major set follow the step overrides above, while attack mode and
		// skill type come from the skill config.
		showSkillHit.MainHit.Camp = CampToAffect;
		showSkillHit.MainHit.MajorSet = HeroDateToAffect.Set;
		showSkillHit.MainHit.AttackMode = skillFind.MainHitPoint.AttackMode;
		showSkillHit.MainHit.SkillType = skillFind.MainHitPoint.SkillType;
		showHeroSkill.SkillHitList.Add(showSkillHit);
		showHeroAction.HeroSkill = showHeroSkill;
		showHeroAction.RoundOver = new SHOW_ROUND_OVER();
		showHeroAction.RoundOver.HeroState = HERO_STATE_TYPE.Normal;
		// Round-over energy is 0 after steps 1 and 9 and 2 after steps 2 to 8. Later steps leave
		// SHOW_ROUND_OVER's default.
		if(actionID == 1){
			showHeroAction.RoundOver.Energy = 0;
		}else if(actionID >= 2 && actionID <= 8){            
			showHeroAction.RoundOver.Energy = 2;
		}else if(actionID == 9){
			showHeroAction.RoundOver.Energy = 0;
		}
		// The action goes to the actor at ActionSet in the acting camp, because the dictionaries
		// are keyed by set.
		Actor calledActor = ActionCamp == BATTLE_CAMP.Camp_A ? campAActorDict[ActionSet] : campBActorDict[ActionSet];
		calledActor.ReceiveShowHeroAction(showHeroAction);
	}
	
	/// <summary>
	/// Counts completed actions, which each actor reports through
	/// Delegate_SendMasterHeroActionFinish.
	/// </summary>
	int actionFinishedNum = 0;
	//actor行动完毕后
	void OnActionFinished(){
		actionFinishedNum ++;
		// Counts 1 and 7 resume the bar that OnATPReachTheEnd paused at actionID 1 and 7. Count 8
		// opens guide 105; count 9 removes the Camp B set 1 blood bar and opens guide 107; count
		// 15 opens guide 110.
		if(actionFinishedNum == 1 || actionFinishedNum == 7){
			theTutorialATP.Resume();
		}
		if(actionFinishedNum == 8){
			GuideManager.instance.CheckGuide(105,false,AfterGuide105);
		}
		if(actionFinishedNum == 9){
			Destroy(BB_CampBBloodDict[1].gameObject);
			GuideManager.instance.CheckGuide(107, false, AfterGuide107);
		}
		
		if(actionFinishedNum == 15){
			GuideManager.instance.CheckGuide(110,false,AfterGuide110);
		}
	}
	
	
	//行动点结算时调用（非攻击位Actor自行调用）
	public void OnATPReachTheEnd(int set, HeroConfig.HERO targetHero, Actor targetActor){
		// Per-hero ATP callback. Every call advances actionID, and when the hero's ID is 6001 the
		// bar pauses, the crystal spawns and guide 105 opens.
		actionID++;
		if(targetHero.ID == 6001){
			theTutorialATP.Pause();
			CreateHealingCrystal();
			GuideManager.instance.CheckGuide(105,false,AfterGuide105);
		}
	}
	
	//教学用行动条方案
	public void OnATPReachTheEnd(int actionSet,BATTLE_CAMP actionCamp){
		// Scripted ATP callback. Every call advances actionID and caches the turn's set and camp
		// before deciding whether to play the step now.
		actionID++;
		actionSetCache = actionSet;
		actionCampCache = actionCamp;
		// Step 9 is not played here. Its set and camp are cached above, and AfterGuide106 plays it
		// once guide 106 closes.
		if(actionID != 9){
			LongLongActorShowHeroAction(actionSet,actionCamp);
		}
		// Steps 1 and 7 pause the bar until the matching action finishes, and step 15 pauses it
		// for guide 110.
		if(actionID == 1 || actionID == 7){
			theTutorialATP.Pause();
		}
		if(actionID == 8){
			theTutorialATP.Pause();
			CreateHealingCrystal();
		}
		if(actionID == 9){
			theTutorialATP.Pause();
			GuideManager.instance.CheckGuide(106,false,AfterGuide106);
		}
		
		if(actionID == 15){
			theTutorialATP.Pause();
		}
		// Master energy rises by 1428 per step over the first eight steps, capped at 10000. Step 7
		// sends 9996; step 8 would be 11424, so it sends 10000.
		if(actionID >= 1 && actionID <= 8) Delegate_SendMasterEnergy(Mathf.Min(actionID * 1428,10000));
	}
	
	//对应的表1数据 根据set和阵营获得
	F_HERO_DATA GetHeroDate(BATTLE_CAMP actionCamp, int actionSet){
		// Linear search by Set in the given camp's list. The first match wins, and when none
		// matches an error is logged and null is returned.
		if(actionCamp == BATTLE_CAMP.Camp_A){
			for(var i = 0; i < mCampAHeroList.Count; i++){
				if(mCampAHeroList[i].Set == actionSet){
					return mCampAHeroList[i];
				}
			}
		}else if(actionCamp == BATTLE_CAMP.Camp_B){
			for(var i = 0; i < mCampBHeroList.Count; i++){
				if(mCampBHeroList[i].Set == actionSet){
					return mCampBHeroList[i];
				}
			}
		} 
		Debug.LogError("UITutorialStage GetHeroDate called not find HeroDate");
		return null;
	}
	
	//宝箱相关
	void CreateHealingCrystal(){
		// Adds a unit at Camp B set 1 from card item 81, placed like the boss but without the 2.5
		// scale. Its blood bar is deferred to InitCrystal. Set 1 must be free, since
		// Dictionary.Add throws on an existing key.
		F_HERO_DATA chc = new F_HERO_DATA(1,100,new C_Card{ItemID = 81},1);
		// Appended after the boss entry, so it sits at list index 1, which InitCrystal relies on.
		mCampBHeroList.Add(chc);
		Actor heroActor = GameMain.instance.NewHero(chc.Card.ItemID, chc.Card.InstanceID, ACTOR_STATUS.Fight);
		heroActor.Self_Tf.name = "B_" + (chc.Set + 1);
		heroActor.Self_Tf.parent = mBattleParent.transform;
		heroActor.Self_Tf.eulerAngles = new Vector3(0, 90, 0);
		heroActor.Self_Tf.position = HelperTools.GetGroundPoint(FormationConfig.CampBList[chc.Set] + battlePosi);
		campBActorDict.Add(1,heroActor);
		StartCoroutine(InitCrystal());
	}
	
	IEnumerator InitCrystal(){
		// Waits a second, then builds the unit's blood bar and wires its delegates in the same
		// pattern InitUI uses. The unit starts at 30000 of 30000 HP.
		yield return new WaitForSeconds(1F);
		// A fresh F_HERO_DATA with the same values supplies the card and set for the bar and init
		// data.
		F_HERO_DATA chc = new F_HERO_DATA(1,100,new C_Card{ItemID = 81},1);
		S_FM_HeroBloodScript hb = BB_GetHeroBlood(mCampBHeroList[1].Set, BATTLE_CAMP.Camp_B);
		hb.Init(campBActorDict[1].mFxTop,camera,Camera.main,chc.Card);
		
		SHOW_UI_HERO_INIT_DATA uiInit = new SHOW_UI_HERO_INIT_DATA(chc.Set, BATTLE_CAMP.Camp_B, chc.HeroType, false, 30000, 30000, 0, 1);
		campBActorDict[chc.Set].Delegate_UISendHeroInitData = DisposeHeroInitData;
		campBActorDict[chc.Set].Delegate_UISendHeroBloodData = DisposeHeroBloodData;
        campBActorDict[chc.Set].Delegate_UISendHeroHurtData = FM_DisposeHeroHurtData;
		campBActorDict[chc.Set].Delegate_UISendHeroSkillTips = FM_DisposeSkillTipsData;
        campBActorDict[chc.Set].Delegate_UISendHeroEnergyData = DisposeHeroEnergyData;
		campBActorDict[chc.Set].Delegate_SendMasterHeroActionFinish = OnActionFinished;
		campBActorDict[chc.Set].Delegate_SendShowSkillHitReceive = DisposeShowSkillHitReceive;
		campBActorDict[chc.Set].ReceiveHeroInitData(uiInit, campAActorDict, campBActorDict, null, null, mBattleParent);
	}
	
	//****************************** 交换教学对话结束 *******************************//
	
	//*************************************************
    //  生成/创建 函数
    //*************************************************	
    //创建战斗发生的伤害
	SHOW_HIT_RECEIVER CreateHitReceiver(bool isSkill, int skillID, int set, int hpAffact, int hpFinal, int hpFull, HERO_STATE_TYPE finalHeroState, HERO_BEHIVOUR_TYPE targetBehavior, BATTLE_CAMP actionCamp) {
        // Fills one receiver from the given values with ShowTips 0, and credits the acting camp 10
        // master energy for this hit.
        SHOW_HIT_RECEIVER showHitReceiver = new SHOW_HIT_RECEIVER();
        showHitReceiver.IsSkill = isSkill;
        showHitReceiver.SkillID = skillID;
        showHitReceiver.Set = set;
        showHitReceiver.AffectValue = hpAffact;
        showHitReceiver.FinalValue = hpFinal;
        showHitReceiver.FullValue = hpFull;
        showHitReceiver.ShowTips = 0;
        showHitReceiver.HeroState = finalHeroState;
        showHitReceiver.HeroBehivour = targetBehavior;
        showHitReceiver.MasterEnergyList.Add(new SHOW_MASTER_ENERGY(actionCamp, 10));
        return showHitReceiver;
    }
	
	//*************************************************
    //  UI处理部分
    //*************************************************	
	
	private void DisposeHeroInitData(SHOW_UI_HERO_INIT_DATA data) {
        // Applies the initial HP, energy threshold and energy to the bar filed under the data's
        // camp and set.
        S_FM_HeroBloodScript hb = data.Camp == BATTLE_CAMP.Camp_A ? BB_CampABloodDict[data.Set] : BB_CampBBloodDict[data.Set];
        hb.SetBlood(data.Hp, data.FullHp);
        hb.SetEnergyThreshold(data.EnergyThreshold);
        hb.SetEnergy(data.Energy);
    }
    
    private void DisposeHeroBloodData(int set, BATTLE_CAMP camp, long hp, long fullHp) {
        S_FM_HeroBloodScript hb = camp == BATTLE_CAMP.Camp_A ? BB_CampABloodDict[set] : BB_CampBBloodDict[set];
        hb.SetBlood(hp, fullHp);
    }
    
    private void DisposeHeroEnergyData(int set, BATTLE_CAMP camp, int energy) {
        S_FM_HeroBloodScript hb = camp == BATTLE_CAMP.Camp_A ? BB_CampABloodDict[set] : BB_CampBBloodDict[set];
        hb.SetEnergy(energy);
    }

    //显示伤害信息
    private void FM_DisposeHeroHurtData(SHOW_UI_HURT_INFO hurtInfo, GameObject fix) {
        // Places floating damage numbers and status tips near the hit actor, drawing each object
        // from its pool.
        GameObject hurtGo = null;             //伤害信息实例
        Vector3 targetPoint = Vector3.zero;   //Actor的世界坐标
        Vector3 wantArea = Vector3.zero;      //实例应该显示的偏移量

        // Without an anchor object, the tips appear at the target's blood bar. With one, its world
        // position is projected through the main camera, then turned back into world space through
        // this object's camera at a fixed depth of 150.
        if (fix == null) {
            S_FM_HeroBloodScript hb = (hurtInfo.Camp == BATTLE_CAMP.Camp_A ? BB_CampABloodDict[hurtInfo.Set] : BB_CampBBloodDict[hurtInfo.Set]);
            targetPoint = hb.transform.position;
        } else {
            Vector3 v3_1 = Camera.main.WorldToScreenPoint(fix.transform.position);
            v3_1.z = 150.0f;//依据描点现计算出的值，写死了
            targetPoint =   camera.ScreenToWorldPoint(v3_1);
        }

        // ShowTips 3 shows the number as a critical, and every other value except 4 and 8 shows a
        // normal number. For example, 5 shows both a number and a tip, while 8 shows only the tip.
        if (hurtInfo.ShowTips == 3) {         //影响数值显示暴击
            S_FM_AffectValueScript av = FM_GetAffectValue();
            av.ShowAffectInfoFromTutorialStage(hurtInfo.IsSkill, hurtInfo.AffectValue, true, hurtInfo.HitProperty, hurtInfo.PropertyX);
            // A random offset keeps stacked numbers apart: x from -70 to 69 and y from -10 to 59,
            // with z at -1.
            wantArea = new Vector3(UnityEngine.Random.Range(-70, 70), UnityEngine.Random.Range(-10, 60), -1);
            av.transform.position = targetPoint + wantArea;
        }else if (hurtInfo.ShowTips != 4 && hurtInfo.ShowTips != 8) {			
            S_FM_AffectValueScript av = FM_GetAffectValue();
            av.ShowAffectInfoFromTutorialStage(hurtInfo.IsSkill, hurtInfo.AffectValue, false, hurtInfo.HitProperty, hurtInfo.PropertyX);
            wantArea = new Vector3(UnityEngine.Random.Range(-70, 70), UnityEngine.Random.Range(-10, 60), -1);
            av.transform.position = targetPoint + wantArea;
        }
        switch (hurtInfo.ShowTips) {            // ShowTips 4无抵抗 8加血 5攻击抵抗 6技能抵抗 7返伤
            case 4:
            case 8:
                var t3 = FM_GetShowTips();
                t3.ShowTipsInfo(hurtInfo.IsSkill, hurtInfo.ShowTips, false);

                wantArea = new Vector3(UnityEngine.Random.Range(-50, 50), UnityEngine.Random.Range(0, 50), -1);
                t3.transform.position = targetPoint + wantArea;
                break;
            case 5:
            case 6:
            case 7:
                var t2 = FM_GetShowTips();
                t2.ShowTipsInfo(hurtInfo.IsSkill, hurtInfo.ShowTips, false);

                wantArea = new Vector3(UnityEngine.Random.Range(-50, 50), UnityEngine.Random.Range(0, 50), -1);
                t2.transform.position = targetPoint + wantArea;
                break;
        }

        // The confused and dispersed flags each add their own tip on top of anything shown above.
        if (hurtInfo.IsMI) {        //被迷惑
            var t1 = FM_GetShowTips();
            t1.ShowTipsInfo_MI(false);
            wantArea = new Vector3(UnityEngine.Random.Range(-50, 50), UnityEngine.Random.Range(0, 50), -1);
            t1.transform.position = targetPoint + wantArea;
        }

        if (hurtInfo.IsDisperse) {        //被驱散
            var t1 = FM_GetShowTips();
            t1.ShowTipsInfo_Disperse(false);
            wantArea = new Vector3(UnityEngine.Random.Range(-50, 50), UnityEngine.Random.Range(0, 50), -1);
            t1.transform.position = targetPoint + wantArea;
        }
    }
		
	/// <summary>
	/// Reuses a queued tip when one is available; otherwise it creates one under BB_BloodParent.
	/// The caller sets its content and position.
	/// </summary>
	private S_FM_ShowTipsScript FM_GetShowTips() {
        if (FM_ShowTipsQueue.Count > 0) {
            var hv = FM_ShowTipsQueue.Dequeue();
            (hv as Component).gameObject.SetActive(true);
            return hv;
        } else {
            var go = HelperTools.NewUI("FM_ShowTips");
            go.transform.parent = BB_BloodParent.transform;
            var script = go.GetComponent<S_FM_ShowTipsScript>();
            return script;
        }
    }
		
	/// <summary>
	/// Deactivates the tip and queues it for the next FM_GetShowTips. The two other Return methods
	/// do the same for their own queues.
	/// </summary>
	private void FM_ReturnShowTips(S_FM_ShowTipsScript st) {
        (st as Component).gameObject.SetActive(false);
        FM_ShowTipsQueue.Enqueue(st);
    }

    //Value
	private S_FM_AffectValueScript FM_GetAffectValue() {
        if (FM_AffectValueQueue.Count > 0) {
            var hv = FM_AffectValueQueue.Dequeue();
            (hv as Component).gameObject.SetActive(true);
            return hv;
        } else {
            var go = HelperTools.NewUI("FM_AffectValue");
            go.transform.parent = BB_BloodParent.transform;
            var script = go.GetComponent<S_FM_AffectValueScript>();
            return script;
        }
    }
		
	private void FM_ReturnAffectValue(S_FM_AffectValueScript av) {
        (av as Component).gameObject.SetActive(false);
        FM_AffectValueQueue.Enqueue(av);
    }

    //SkillTips
	private void FM_DisposeSkillTipsData(SHOW_UI_SKILLTIPS_INFO skillTips) {
        GameObject go = null;                                                                                                 //发生位置
        S_FM_HeroBloodScript hb = skillTips.Camp == BATTLE_CAMP.Camp_A ? BB_CampABloodDict[skillTips.Set] : BB_CampBBloodDict[skillTips.Set];
        S_FM_SkillTipsScript st = FM_GetSkillTips();
        // Placed in local space, 30 units above the bar's local position.
        st.transform.localPosition = hb.transform.localPosition + new Vector3(0, 30, 0);
        st.ShowSkillTips(skillTips.SkillID);
    }

	private S_FM_SkillTipsScript FM_GetSkillTips() {
        if (FM_SkillTipsQueue.Count > 0) {
            var hv = FM_SkillTipsQueue.Dequeue();
            (hv as Component).gameObject.SetActive(true);
            return hv;
        } else {
            var go = HelperTools.NewUI("FM_SkillTips");
            go.transform.parent = BB_BloodParent.transform;
            var script = go.GetComponent<S_FM_SkillTipsScript>();
            return script;
        }
    }
		
	private void FM_ReturnSkillTips(S_FM_SkillTipsScript st) {
        (st as Component).gameObject.SetActive(false);
        FM_SkillTipsQueue.Enqueue(st);
    }

    /// <summary>
    /// Public entry points that let other components hand pooled objects back.
    /// </summary>
    public void FM_ReturnAffectValueGo(S_FM_AffectValueScript hv) {
        FM_ReturnAffectValue(hv);
    }

    public void FM_ReturnSkillTipsGo(S_FM_SkillTipsScript st) {
        FM_ReturnSkillTips(st);
    }

    public void FM_ReturnShowTipsGo(S_FM_ShowTipsScript st) {
        FM_ReturnShowTips(st);
    }
	
	//主人的能量条
    public void Delegate_SendStartMasterEnergy(int energy) {
        // These three forward master energy changes to masterEnergyScript. InitUI starts the bar
        // and OnATPReachTheEnd raises it.
        masterEnergyScript.SetMasterStartEnergy(energy);
    }
    
    public void Delegate_SendMasterEnergy(int energy) {
        masterEnergyScript.SetMasterEnergy(energy);
    }
    
    public void Delegate_SendUseMasterEnergy(int energy) {
        masterEnergyScript.UseMasterEnergy(energy);
    }
    
    /// <summary>
    /// Looks up the skill's particle set, where ParticleID 0 means none. It then processes the main
    /// hit first and each extra hit in HitList order.
    /// </summary>
    private void DisposeShowSkillHitReceive(int actionID, SHOW_SKILL_HIT showSkillHit) {
        SkillConfig.SKILL skillFind = SkillConfig.SkillDict[showSkillHit.SkillID];
        SkillParticleConfig.SKILL_PARTICLE skillParticle;
        if (skillFind.ParticleID == 0) {
            skillParticle = null;
        } else {
            skillParticle = SkillParticleConfig.SkillParticleDict[skillFind.ParticleID];
        }
        DisposeActionHitPoint(actionID, showSkillHit.MainHit, skillParticle, showSkillHit.SkillID);
        for (int i = 0; i < showSkillHit.HitList.Count; i++) {
            DisposeActionHitPoint(actionID, showSkillHit.HitList[i], skillParticle, showSkillHit.SkillID);
        }
    }
    
    /// <summary>
    /// Plays a hit point's particles and delivers its hits to the actors in the attacked camp.
    /// </summary>
    private void DisposeActionHitPoint(int actionID, SHOW_HIT_POINT hitPoint, SkillParticleConfig.SKILL_PARTICLE skillParticle, int skillID) {
        Dictionary<int, Actor> calledDict = hitPoint.Camp == BATTLE_CAMP.Camp_A ? campAActorDict : campBActorDict;
        if (skillParticle != null) {
            Vector3 centerPoint = Vector3.zero;
            FormationConfig.AOE_INFO aoeInfo = null;
            Vector3 eulerAngle = Vector3.zero;
            if (hitPoint.Camp == BATTLE_CAMP.Camp_A) {
                aoeInfo = FormationConfig.CampAAOE;
                eulerAngle = new Vector3(0, 90, 0);
            } else {
                aoeInfo = FormationConfig.CampBAOE;
                eulerAngle = new Vector3(0, -90, 0);
            }
            // Particles play only when the particle config has an entry for this hit index.
            // Otherwise only the receiver loop at the end runs.
            if (skillParticle.HitPointList.Count > hitPoint.Index) {
                List<int> theAttackMode = skillParticle.HitPointList[hitPoint.Index];
                switch (hitPoint.AttackMode) {
                    // For a single target, particles play on each target actor and its hit is sent
                    // right away. The early return skips the shared receiver loop at the end, so
                    // each hit is delivered once.
                    case S_ATTACK_MODE.Single:
                        for (int i = 0; i < hitPoint.HitReceiverList.Count; i++) {
                            SHOW_HIT_RECEIVER theReceiver = hitPoint.HitReceiverList[i];
                            Actor targetActor = calledDict[theReceiver.Set];
                            for (int j = 0; j < theAttackMode.Count; j++) {
                                SkillParticleConfig.PARTICLE_DATA particleData = skillParticle.HitParticleList[theAttackMode[j]];
                                targetActor.Machine.PlaySkillParticle(particleData);
                            }
                            targetActor.InstructHitReceive(actionID, theReceiver, hitPoint.SkillType);
                        }
                        return;
                    case S_ATTACK_MODE.All:
                        // AOE modes only pick a center point here. The particles are spawned after
                        // the switch.
                        centerPoint = aoeInfo.All;
                        break;
                    case S_ATTACK_MODE.Column:
                        int theSet = hitPoint.MajorSet;
                        // Sets 3 to 5 fold onto columns 0 to 2; for example, MajorSet 4 becomes 1
                        // and uses Column2.
                        if (theSet > 2) theSet -= 3;
                        switch (theSet) {
                            case 0:
                                centerPoint = aoeInfo.Column1;
                                break;
                            case 1:
                                centerPoint = aoeInfo.Column2;
                                break;
                            case 2:
                                centerPoint = aoeInfo.Column3;
                                break;
                        }
                        break;
                    case S_ATTACK_MODE.Row:
                        int theSet1 = hitPoint.MajorSet;
                        // Sets 0 to 2 use Row1, and 3 upward use Row2.
                        if (theSet1 < 3) {
                            centerPoint = aoeInfo.Row1;
                        } else {
                            centerPoint = aoeInfo.Row2;
                        }
                        break;
                }
                // Each AOE particle spawns on the ground at the battle root plus centerPoint,
                // faces the attacked camp's angle, and is destroyed after its configured duration.
                for (int i = 0; i < theAttackMode.Count; i++) {
                    SkillParticleConfig.PARTICLE_DATA particleData = skillParticle.HitParticleList[theAttackMode[i]];
                    PlayParticleInfo ppi = new PlayParticleInfo(particleData.duration);
                    ppi.go = HelperTools.NewSkillParticle(particleData.particle);
                    ppi.go.transform.parent = mBattleParent.transform;
                    ppi.go.transform.position = HelperTools.GetGroundPoint(mBattleParent.transform.position + centerPoint);
                    ppi.go.transform.localEulerAngles = eulerAngle;
                    // Started by method name, so renaming WaiteStopPartile breaks this call
                    // without a compile error.
                    StartCoroutine("WaiteStopPartile", ppi);
                }
            }
        }
        for (int i = 0; i < hitPoint.HitReceiverList.Count; i++) {
            SHOW_HIT_RECEIVER theReceiver = hitPoint.HitReceiverList[i];
            Actor targetActor = calledDict[theReceiver.Set];
            targetActor.InstructHitReceive(actionID, theReceiver, hitPoint.SkillType);
        }
    }
    
    /// <summary>
    /// Bundles a particle object with its lifetime so the string-started coroutine can receive both
    /// as its single argument.
    /// </summary>
    class PlayParticleInfo {
        public float duration;
        public GameObject go;
        public PlayParticleInfo(float d) {
            duration = d;
        }
    }
    
    IEnumerator WaiteStopPartile(PlayParticleInfo ppi) {
        yield return new WaitForSeconds(ppi.duration);
        DestroyImmediate(ppi.go);
    }
	
	
	//二级确认框
	public UIBaseTweenScale SystemConfirm;
	public GameObject SYC_Collider;
	public UILabel SYC_Tips;
	public UILabel SYC_Btn;
	
    //系统确认框管理：进入方案
    public void EnterSystemComfirmPanel(string msg,int type) {
		// The type is stored first because SYC_PanelInit and SYC_ConfirmFunc both read it. The
		// collider is enabled alongside the panel and turned off again in SYC_ClosePanel.
		SYC_Type = type;
		SYC_Collider.SetActive(true);
        SYC_OpenPanel(msg);
        SYC_PanelInOut(true);
    }
    //系统确认框管理：退出方案
    public void ExitSystemConfirmPanel() {
        SYC_PanelInOut(false);
    }
    //打开面板
    private void SYC_OpenPanel(string msg) {
        SystemConfirm.gameObject.SetActive(true);
        SYC_PanelInit(msg);
    }
    //关闭面板
    private void SYC_ClosePanel() {
		SYC_Collider.SetActive(false);
        SystemConfirm.gameObject.SetActive(false);
    }
    //系统确认框管理：初始化
    private void SYC_PanelInit(string msg) {
        SYC_Tips.text = msg;
		// Only types 1 and 2 set the button text. Other types keep whatever the label already
		// shows.
		switch(SYC_Type){
		case 1://重新登入
			SYC_Btn.text = "重新登錄";
			break;
		case 2://返回登入
			SYC_Btn.text = "返回登錄";
			break;
		}
    }
    //面板的进入退出变速
    private void SYC_PanelInOut(bool isIn) {
        Vector3 fromScale;
        Vector3 toScale;
        UIBaseTween.Method theMethod;
        // Opening bounces from 90% to full size, and closing eases from full size to 95%, both
        // over 0.25 seconds. The recorded Out state is what makes the tween-finished response
        // close the panel.
        if (isIn) {
            SYC_InOutType = UI_INOUT_TYPE.In;
            fromScale = new Vector3(0.9F, 0.9F, 1);
            toScale = new Vector3(1F, 1F, 1);
            theMethod = UIBaseTween.Method.BounceIn;
        } else {
            SYC_InOutType = UI_INOUT_TYPE.Out;
            fromScale = new Vector3(1F, 1F, 1);
            toScale = new Vector3(0.95F, 0.95F, 1);
            theMethod = UIBaseTween.Method.EaseOut;
        }
        SystemConfirm.Begin(fromScale, toScale, 0.25F,theMethod);
    }
	/// <summary>
	/// Tween-finished hook. Only the Out direction closes the panel, so an opened panel stays up.
	/// </summary>
	public void SYC_TweenScaleResponse() {
        SYC_TweenScaleInOutOver();
    }
    
    private void SYC_TweenScaleInOutOver() {
        switch (SYC_InOutType) {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                SYC_ClosePanel();
                break;
        }
    }
	
	public void SYC_ConfirmBtnResponse() {
        SYC_ConfirmFunc();
    }
	
	private void SYC_ConfirmFunc(){
		// Starts the closing tween, then acts on the stored type: 1 starts a relogin and 2 returns
		// to the start scene. Any other type only closes the panel.
		SYC_PanelInOut(false);
		switch(SYC_Type){
		case 1://重新登入
			GameMain.instance.StartRelogin();
			break;
		case 2://返回登入
			GameMain.instance.BackToStartScene();
			break;
		}
	}
	
	
	//菊花盘面板
	public UIBaseTweenScale SystemWait;
	public GameObject SW_Collider;
	public SystemWaitPanel SW_SystemWait;
	
	public void EnterSystemWaitPanel() {
		// Same open and close pattern as the confirm dialog. The panel and collider are enabled
		// first, then SW_SystemWait is initialised and the in-tween starts.
		SW_OpenPanel();
        SW_PanelInOut(true);
    }
    //关闭菊花
    public void ExitSystemWaitPanel() {
        SW_PanelInOut(false);
    }
    //打开
    void SW_OpenPanel() {
        SystemWait.gameObject.SetActive(true);
		SW_Collider.SetActive(true);
        SW_PanelInit();
    }
    //关闭
    void SW_ClosePanel() {
        SystemWait.gameObject.SetActive(false);
		SW_Collider.SetActive(false);
    }
    //初始化
    void SW_PanelInit() {
        SW_SystemWait.Init();
    }
    //面板的进入退出
    void SW_PanelInOut(bool isIn) {
        Vector3 fromScale;
        Vector3 toScale;
        UIBaseTween.Method theMethod;
        if (isIn) {
            SW_InOutType = UI_INOUT_TYPE.In;
            fromScale = new Vector3(0.9F, 0.9F, 1);
            toScale = new Vector3(1F, 1F, 1);
            theMethod = UIBaseTween.Method.BounceIn;
        } else {
            SW_InOutType = UI_INOUT_TYPE.Out;
            fromScale = new Vector3(1F, 1F, 1);
            toScale = new Vector3(0.95F, 0.95F, 1);
            theMethod = UIBaseTween.Method.EaseOut;
        }
        SystemWait.Begin(fromScale, toScale, 0.25F,theMethod);
    }
    //进入退出结束
    void SW_TweenInOutOver() {
        // Only an Out tween hides the panel and its collider.
        switch (SW_InOutType) {
            case UI_INOUT_TYPE.In:
                break;
            case UI_INOUT_TYPE.Out:
                SW_ClosePanel();
                break;
        }
    }
	public void SW_TweenScaleResponse() {
        SW_TweenInOutOver();
    }
	
	//进入退出
	UI_INOUT_TYPE SW_InOutType;
	/// <summary>
	/// Record the direction of the latest tween so the finished response knows whether to close.
	/// </summary>
	UI_INOUT_TYPE SYC_InOutType;
	//系统确认框提示
	int SYC_Type = 0;
	
	//***************************************设置快速用变量

	#region 快速设置用
	enum UI_INOUT_TYPE {
        /// <summary>
        /// Null is never assigned by the code here; the tween methods set only In and Out.
        /// </summary>
        Null,           //静态
        In,             //正在进入动画
        Out,            //正在退出动画
    }
	#endregion

}
