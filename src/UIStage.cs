/*
 * Runs the stage scene's NGUI interface from one persistent MonoBehaviour. It switches between a
 * normal map layer and a fight layer, opens and closes many popup panels with scale tweens, and
 * passes battle events from BattleManager on to blood bars, ATP icons and floating numbers. Most
 * popups follow the same chain: an Enter method stores data and activates the panel, PanelInOut
 * records In or Out and starts a tween, and the matching InOutOver handler starts the panel's
 * content or closes it and reports to StageManager. A small function-state machine (mUIFuncState
 * plus a parked target) keeps the boss list, boss detail, pvp, terminator and encounter panels one
 * at a time. Server answers arrive through the Handle_* methods, and many requests raise a wait
 * panel that the answer handler takes down.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class UIStage: MonoBehaviour
{
	#region Inport
	/// <summary>
	/// Set in Awake to the instance that woke last; nothing in this class clears it, so instance
	/// reads null only before the first Awake.
	/// </summary>
	private static	UIStage		sInstance = null;
	public static	UIStage instance
	{
		get 
		{
			return sInstance; 
		}
	}
	
	/// <summary>
	/// Roots of the two layers; ChangeUIState keeps exactly one of them active, so code in a hidden
	/// layer stays loaded but invisible.
	/// </summary>
	public	GameObject		Normal_Part;
	public	GameObject		Fight_Part;	
	#endregion
	
	#region Public
	//----------------General-----------------------
	[HideInInspector]
	public	Camera					NGUICamera;
	/// <summary>
	/// Full-screen fade mask: the LP_ methods activate it, fade LoadingBG's alpha up or down frame
	/// by frame, and deactivate it when the fade-out ends.
	/// </summary>
	public	GameObject				LoadingPanel;
	public	UISprite				LoadingBG;
	/// <summary>
	/// Input blocker switched only by EnterOperateForbidPanel and ExitOperateForbidPanel; callers
	/// must pair them, since nothing else turns it off.
	/// </summary>
	public	GameObject				OperateCollider;	
	//----------------NormalPart--------------------
	public	GameObject				NormalMain_Left;
	public	GameObject				NormalMain_Right;
	public	GameObject				NormalMain_Center;
	/// <summary>
	/// New XP/SP popups are parented to this object's parent rather than to this object, so they
	/// share its siblings' coordinate space.
	/// </summary>
	public	GameObject				NM_Parent;
	
	/// <summary>
	/// Initialised by NormalMainPanelInit and refreshed later through the UPDATE_Player* methods.
	/// </summary>
	public	S_MI_MasterInfoScript				MI_MasterInfo;
	
	/// <summary>
	/// Gets one GetNewGoldBox call per box in StageDataInit; its GoldBoxNum is copied back into
	/// player data when the player returns to the main scene.
	/// </summary>
	public	UIStageGoldBoxRoot			theGoldBoxRoot;
	public	AudioClip					openChestAudioClip;
	/// <summary>
	/// Played by BOA_PanelInOut each time the box award panel tweens in, including when it bounces
	/// back in for the next reward item.
	/// </summary>
	public	AudioClip					finisheQuestAudioClip;
	
	public	S_AW_ActivityWarScript				AW_ActivityWar;
	
	public	S_AI_ActivityInfoScript				AI_ActivityInfo;
	//--------------Non-Fight Part------------------
	public	S_NO_BossTipsScript			NO_BossTips;
	public	S_NO_PvpTipsScript			NO_PvpTips;
	
	/// <summary>
	/// Blocker shared by the pvp, boss list, boss detail and lineup panels. Their close paths turn
	/// it off, except BD_ClosePanel, which leaves it on when the detail was opened from the boss
	/// list, because that list is either about to reappear or has already turned it off itself.
	/// </summary>
	public	GameObject					NF_Collider;
	/// <summary>
	/// Each UIBaseTweenScale below is the tweened root of one popup; PanelInOut methods read its
	/// InTween flag to avoid starting a second tween on top of a running one.
	/// </summary>
	public	UIBaseTweenScale				PvpFight;
	public	S_PF_PvpFightScript					PF_PvpFight;
	public	UIBaseTweenScale				BossFight;
	public	S_BF_BossFightScript				BF_BossFight;
	public	UIBaseTweenScale				BossDetail;
	public	S_BD_BossDetailScript				BD_BossDetail;
	public	UIBaseTweenScale				MasterLevelUp;
	public	S_ML_MasterLevelUpScript			ML_LevelUp;
	public	GameObject					ML_Collider;
	public	UIBaseTweenScale				StageLineup;
	public	S_SL_StageLineupScript				SL_Lineup;
	public	GameObject					BS_Collider;
	public	UIBaseTweenScale				BossScore;
	public	S_BS_BossScoreScript				BS_BossScore;
	public	GameObject					PS_Collider;
	public	UIBaseTweenScale				PvpScore;
	public	S_PS_PvpScoreScript					PS_PvpScore;
	public	GameObject					ES_Collider;
	public	UIBaseTweenScale				EndlessScore;
	public	S_ES_EndlessScoreScript				ES_EndlessScore;
	public	GameObject					TS_Collider;
	public	UIBaseTweenScale				TreasureScore;
	public	S_TS_TreasureScoreScript			TS_TreasureScore;
	public	GameObject					HS_Collider;
	public	UIBaseTweenScale				HegemonyScore;
	public	S_HS_HegemonyScoreScript			HS_HegemonyScore;
	
	//------------Pop Up Part-----------------------
	public	M_PopUpHeroDetailPanel	popUpHeroDetailPanel;
	public	GameObject				SkillTip_Hero;
	/// <summary>
	/// Side animations played with every scene event banner; the banner in the middle is picked by
	/// event type in SE_DisposeSceneEvent and all are hidden again 1.5 s later.
	/// </summary>
	public	Animation				SE_Left;
	public	Animation				SE_Right;
	/// <summary>
	/// Blocks input while a scene event banner plays, so the player cannot open other panels during
	/// the 1.5 s wait.
	/// </summary>
	public	GameObject					SE_Collider;
	public	GameObject					SE_BossBattle;
	public	GameObject					SE_LevelUp;
	public	GameObject					SE_PvpBattle;
	public	GameObject					SE_SurpriseBoss;
	public	GameObject					SE_Awake;
	public	GameObject					SE_Clear;
	public	GameObject					SE_TreasureLevelUp;
	
	public	UIBaseTweenScale				UseHorn;
	public	UILabel					UH_TipsLabel;
	public	UILabel					UH_BigNum;
	public	UILabel					UH_SmallNum;
	public	UIBaseTweenScale				UseGrass;
	public	UILabel					UG_BigNum;
	public	UILabel					UG_SmallNum;
	
	public	GameObject					FD_Collider;	
	public	UIBaseTweenScale				FailDetail;
	
	public	UIBaseTweenScale				BoxAward;
	public	GameObject					BOA_Collider;
	public	UILabel					BOA_Title;
	public	UIGeneralItem					BOA_GeneralItem;
	
	/// <summary>
	/// Blocker shared by the terminator-detail and encounter-player panels; each of them turns it
	/// off in its own ClosePanel.
	/// </summary>
	public	GameObject					SF_Collider;
	public	UIBaseTweenScale				TerminatorDetail;
	public	UILabel					TD_Title;
	public	UILabel					TD_Name;
	public	UILabel					TD_Level;
	public	UISprite					TD_HeroIcon;
	public	UISprite					TD_HeroBorder;
	public	UIBaseTweenScale				EncounterPlayer;
	public	UILabel					EP_Harvest;
	public	UILabel					EP_Name;
	public	UILabel					EP_Level;
	public	UISprite					EP_HeroIcon;
	public	UISprite					EP_HeroBorder;
	//--------------FightPart-----------------------
	public	GameObject				FightMain_Left;
	public	GameObject				FightMain_Right;
	public	GameObject				FightMain_Center;
	public	S_MS_MasterSkillScript					MS_SkillState;
	
	/// <summary>
	/// Holds the per-battle ATP icon group that BA_HeroATPInit creates and ReceiveClearBattle
	/// destroys.
	/// </summary>
	public	GameObject					BattleATP;
	/// <summary>
	/// Scaled during Awake to half the screen world width by 44; that half width minus 105 becomes
	/// the travel length of the ATP icons.
	/// </summary>
	public	GameObject					BattleAtpBg;
	/// <summary>
	/// Single boss blood bar registered for any set passed to FM_GetBossBlood; it is shown only in
	/// boss battles, and F_DisposeHeroDie skips bars whose isBossHP is set.
	/// </summary>
	public	S_FM_HeroBloodScript					BossHp;
	/// <summary>
	/// Visible only for PVE battles on stages whose StageType is ACTIVITY_TYPE.Null, decided in
	/// MF_SkipBattleInit.
	/// </summary>
	public	GameObject					SkipBattle;
	
	/// <summary>
	/// Side animations for battle event banners, used the same way as SE_Left and SE_Right but on
	/// the fight layer.
	/// </summary>
	public	Animation				BE_Left;
	public	Animation				BE_Right;
	public	GameObject					BE_Collider;
	public	GameObject					BE_BattleStart;
	public	GameObject					BE_Capture;
	public	GameObject					BE_LevelUp;
	
	public	S_BR_BattleVictoryScript			BattleVirtory;
	public	S_BR_BattleDefeatedScript			BattleDefeated;
	public	UIBaseTweenScale				BattleRevive;
	public	GameObject					BRE_Collider;
	public	UILabel					BRE_Num;
	public	UIBaseTweenScale				HeroLevelUp;
	public	S_HL_HeroLevelUpScript				HL_LevelUp;
	public	GameObject					HL_Collider;
	
	public	UIBaseTweenScale				HeroRecruit;
	public	GameObject					HR_Collider;
	public	UILabel									HR_Name;
	public	UILabel									HR_Atk;
	public	UILabel									HR_Mig;
	public	UILabel									HR_Def;
	public	UILabel									HR_Agi;
	public	UILabel									HR_Hp;
	public	UILabel									HR_Luck;
	public	UILabel									HR_NormalBtnName;
	public	Animation								HR_RecruitAnim;
	public	UISprite								HR_RecruitResult;
	public	GameObject								HR_NormalBtn;
	public	GameObject								HR_ForceBtn;
	public	UITexture								HR_Model;
	public	UILabel									HR_CatchPosibility;
	public	GameObject								HR_BigBloodAlert;
	public	UILabel									HR_BigBloodNum;
	/// <summary>
	/// Star icons laid out by HR_PanelInit 40 units apart and centred on the recruited hero's star
	/// count.
	/// </summary>
	public	List<GameObject>						HR_starList;
	
	/// <summary>
	/// Blocker raised by the notice confirm, game confirm and use-diamond panels; whichever of them
	/// closes turns it off, even if another of the three is still open.
	/// </summary>
	public	GameObject							GC_Collider;
	public	UIBaseTweenScale						NoticeConfirm;
	public	UILabel								NC_Tips;
	public	UIBaseTweenScale						GameConfirm;
	public	UILabel								GC_Tips;
	public	UIBaseTweenScale						UseDiamond;
	public	UILabel								UD_Tips;
	/// <summary>
	/// Indicator shown by EnterWaitServerPanel while a request is outstanding and removed by
	/// ExitWaitServerPanel in the answer handlers.
	/// </summary>
	public	S_GW_GameWaitScript						WaitServer;
	public	UIBaseTweenScale						SystemConfirm;
	public	GameObject								SYC_Collider;
	public	UILabel									SYC_Tips;
	public	UILabel									SYC_Btn;
	public	UIBaseTweenScale						SystemWait;
	public	GameObject								SW_Collider;
	public	SystemWaitPanel							SW_SystemWait;
	public	GameObject								GameGuide;
	public	GameObject								GG_Collider;
	
	public	UIAtlas									heroIconAtlas;
	public	UIAtlas									itemAtlas;
	public	UIAtlas									equipmentAtlas;
	
	private	int										MI_CurEnergy = 3;
	/// <summary>
	/// Arguments of the last master model shown by HMO_ShowMasterModel, kept public so other code
	/// can rebuild or query that model.
	/// </summary>
	public	int										OP_playerID;
	public	int 									OP_armourID;
	public	int										OP_equipID; 
	public	bool									OP_isMale;
	#endregion
	#region Private
	/// <summary>
	/// Cached in Awake.
	/// </summary>
	private	GameObject		Self_Go;
	private	Transform		Self_Tf;
	
	/// <summary>
	/// Taken once from GameData in Awake; the horn and revive panels count items in its item list.
	/// </summary>
	private	C_PlayerInfo		mPlayerInfo;
	/// <summary>
	/// Set by StageDataInit; read when giving up the stage and when deciding whether the
	/// skip-battle button is shown and works, so StageDataInit must run before either.
	/// </summary>
	private	C_StageStateBrief	mStageData;
	
	private	UI_STATE		mUIState = UI_STATE.NormalState;
	/// <summary>
	/// Which exclusive function panel is open. It holds the enum default EmptyState until Start
	/// sets MainState.
	/// </summary>
	private	UI_FUNC_STATE	mUIFuncState;
	/// <summary>
	/// Panel to open once the current one has finished its out tween; EmptyState means nothing is
	/// parked.
	/// </summary>
	private UI_FUNC_STATE	mUITargetFuncState = UI_FUNC_STATE.EmptyState;
	
	//--------------NormalPart--------------------
	private	Queue<S_NM_XPSPScript>			NM_XpSpQueue;
	//------------Encounter----------------------
	private	int						SE_EventType;
	/// <summary>
	/// Banner of the most recent scene event; SE_WaitEventOver hides whatever this holds when its
	/// wait ends.
	/// </summary>
	private	GameObject				SE_ShowGo;
	//-------------PvpFight----------------------
	private	UI_INOUT_TYPE			PF_InOutType;
	private	C_PvPBrief				PF_PvpInfo;
	//------------BossFight----------------------
	private	UI_INOUT_TYPE			BF_InOutType;
	/// <summary>
	/// Progress of the boss list flow: Close_Step while closing, AllBoss_Step while the list shows,
	/// BossDetail_Step while a boss's detail replaces it. The tween-end handlers of both boss
	/// panels branch on it.
	/// </summary>
	private	BF_STEP						BF_Step = BF_STEP.Close_Step;
	/// <summary>
	/// Set to -1 when the list opens and to the chosen boss's InstanceID when an entry is picked.
	/// </summary>
	private	int					BF_SelectBossID;
	private	C_Boss					BF_SelectBoss;
	//-----------BossDetail----------------------
	private	UI_INOUT_TYPE			BD_InOutType;
	/// <summary>
	/// Which route opened the boss detail; it decides whether closing the detail returns to the
	/// boss list or closes through the function state machine.
	/// </summary>
	private	BD_OPEN_REASON			BD_OpenReason;
	private	C_Boss					BD_Boss;
	/// <summary>
	/// 1 when the detail was opened from the boss list, 2 when opened directly;
	/// DisposeSceneBossShow reads it to decide whether to reopen the list after a finished boss.
	/// </summary>
	private	int 					BD_OpenType;
	private	UI_INOUT_TYPE			ML_InOutType;
	private	C_MasterLevelUp				ML_LevelUpInfo;
	private	UI_INOUT_TYPE			UH_InOutType;
	/// <summary>
	/// Callback supplied by the opener of the horn panel; it receives 3 from the first button and 4
	/// from the second.
	/// </summary>
	private	Action<int>				UH_UseAction;
	/// <summary>
	/// Count of item ID 3 the first button requires, and the number put into the tip text.
	/// </summary>
	private	int					UH_RecoverEnergy;
	/// <summary>
	/// What happens after the horn panel's out tween: 1 nothing, 2 the use-diamond offer, 3 a
	/// notice.
	/// </summary>
	private	int					UH_CloseType;
	private	UI_INOUT_TYPE			UG_InOutType;
	/// <summary>
	/// Same meaning as UH_CloseType, for the grass panel.
	/// </summary>
	private	int					UG_CloseType;
	//-------------FailDetail--------------------
	private	UI_INOUT_TYPE			FD_InOutType;
	//------------BossScore----------------------
	private	UI_INOUT_TYPE			BS_InOutType;
	private	C_RaidbossScoreStatistic	BS_Statistic;
	//-----------PvpScore------------------------
	private	UI_INOUT_TYPE			PS_InOutType;
	private	C_RaidpvpScoreStatistic		PS_Statistic;
	//-----------EndlessScore--------------------
	private	UI_INOUT_TYPE			ES_InOutType;
	private	int					ES_Type;
	private	C_EndlessScoreStatistic		ES_Statistic;
	//-----------TreasureScore-------------------
	private	UI_INOUT_TYPE			TS_InOutType;
	private	C_TreasureScoreStatistic		TS_Statistic;	
	//------------HegemonyScore------------------
	private	UI_INOUT_TYPE			HS_InOutType;
	private	C_HegemonyScoreStatistic		HS_Statistic;
	//------------StageLineup--------------------
	private	UI_INOUT_TYPE			SL_InOutType;
	//------------BoxAward-----------------------
	private	UI_INOUT_TYPE			BOA_InOutType;
	/// <summary>
	/// Which reward source fills BOA_RewardsList (1 to 8) and which StageManager callback runs
	/// after the last item has been shown.
	/// </summary>
	private	int					BOA_Type;
	/// <summary>
	/// Shared by type 1 (DisposeSceneWoodReward) and type 8 (DisposeDailyReward); the later call
	/// overwrites the earlier one.
	/// </summary>
	private	C_Reward				BOA_Reward;
	private	C_StageComplete				BOA_StageReward;
	private	C_PvPReward				BOA_PvpReward;
	private	C_BossReward				BOA_BossReward;
	private	C_Reward				BOA_ActivityReward;
	private	C_EndlessCompleteStageReward		BOA_EndlessReward;
	private	C_Reward				BOA_HegemonyReward;
	private	List<int>				BOA_GoldBoxReward;
	/// <summary>
	/// Outer cursor over BOA_RewardsList; together with BOA_SecondIndex it walks each item of each
	/// group one at a time.
	/// </summary>
	private	int					BOA_Index;
	/// <summary>
	/// Index inside the current group; it starts at -1 so the first advance in BOA_GetRewardItem
	/// lands on 0.
	/// </summary>
	private	int					BOA_SecondIndex;
	private List<C_Reward>				BOA_RewardList;
	private	List<UI_REWARDS>			BOA_RewardsList;
	//----------TerminatorDetail----------------
	private	UI_INOUT_TYPE			TD_InOutType;
	private	C_PvPAttackCompleteResult			TD_PvpResult;
	//----------EncounterPlayer-----------------
	private	UI_INOUT_TYPE			EP_InOutType;
	private	C_StageBlockPlayer				EP_PlayerInfo;
	//------------FightPart----------------------
	private	BATTLE_TYPE			mBattleType = BATTLE_TYPE.PVE_Type;
	private	List<F_HERO_DATA>			BA_CampAHeroList;
	private	List<F_HERO_DATA>			BA_CampBHeroList;
	private	Dictionary<int, GameObject>		BA_CampAAtpDict;
	private	Dictionary<int, GameObject>		BA_CampBAtpDict;
	private	Dictionary<int, S_FM_HeroBloodScript>	BB_CampABloodDict;
	private	Dictionary<int, S_FM_HeroBloodScript>	BB_CampBBloodDict;
	private	Queue<S_FM_AffectValueScript>	FM_AffectValueQueue;
	private	Queue<S_FM_ShowTipsScript>		FM_ShowTipsQueue;
	private	Queue<S_FM_SkillTipsScript>		FM_SkillTipsQueue;
	/// <summary>
	/// Full ATP scale sent by BattleManager at battle start; BA_HeroATPReflash divides by it, so it
	/// must arrive before the first ATP update.
	/// </summary>
	private	float					mMaxAtpLength;
	/// <summary>
	/// Track length in UI units that ATP icons move along, computed once during Awake.
	/// </summary>
	private	int					mAtpLength;
	/// <summary>
	/// Per-battle parent for blood bars, tips and pooled popups; ReceiveClearBattle destroys it
	/// together with all of them.
	/// </summary>
	private	GameObject 				FM_ShowParent;
	/// <summary>
	/// Created only for battles that are not boss battles; FM_SetSelectHero relies on it being
	/// there.
	/// </summary>
	private	S_FM_SelectTargetScript			FM_SelectTarget;
	//--------------CampHero-----------------------
	private	GameObject			BA_Parent;
	//---------------BattleEvent-------------------
	private	int					BE_EventType;
	private	GameObject 				BE_ShowGo;
	//---------------BattleRevive-------------------
	private UI_INOUT_TYPE			BRE_InOutType;
	private int						BRE_ItemNum;
	/// <summary>
	/// Passed to StageManager when the revive panel closes: true after a server revive answer,
	/// false after the player declines.
	/// </summary>
	private	bool							BRE_IsRevive = false;
	//----------------HeroLevelUp------------------
	private	UI_INOUT_TYPE			HL_InOutType;
	/// <summary>
	/// Level-ups still waiting to be shown; HL_StartShow takes one per in/out cycle.
	/// </summary>
	public	Queue<C_CardLevelUp>			HL_LevelUpQueue;
	//----------------HeroRecruit------------------
	private	UI_INOUT_TYPE			HR_InOutType;
	private	int					HR_HeroID;
	/// <summary>
	/// False until a catch answer arrives; after that the recruit button only closes the panel
	/// instead of sending another attempt.
	/// </summary>
	private	bool					HR_IsSendOperate;
	/// <summary>
	/// 0 for the normal attempt, anything else for the item or diamond attempt; it is sent to the
	/// server and picks the success particle.
	/// </summary>
	private	int					HR_RecruitType;
	private	int					HR_CatchRate;
	//-----------------NomalConfirm----------------
	private	UI_INOUT_TYPE			NC_InOutType;
	private	Action					NC_Action;
	//------------------GameConfirm----------------
	private	UI_INOUT_TYPE			GC_InOutType;
	private	Action					GC_ConfirmAction;
	private	Action					GC_CancelAction;
	//------------------UseDiamond-----------------
	private	UI_INOUT_TYPE			UD_InOutType;
	/// <summary>
	/// Run after the store exchange answer; the openers pass the method that resends the request
	/// that lacked an item.
	/// </summary>
	private	Action					UD_Action;
	/// <summary>
	/// Selects the item whose price the tip shows: 1 item 4, 2 item 2, 3 item 11, 4 item 5, 5 item
	/// 8.
	/// </summary>
	private int						UD_UseType;
	private	ItemConfig.ITEM				UD_Item;
	/// <summary>
	/// Follow-up after the use-diamond out tween: 1 and 3 do nothing there, 2 shows a notice.
	/// </summary>
	private	int						UD_ToType;
	//-------------------SystemConfirm-------------
	private	UI_INOUT_TYPE			SYC_InOutType;
	/// <summary>
	/// 1 relogin, 2 back to the start scene; it also picks the button label.
	/// </summary>
	private	int						SYC_Type;
	//------------------SystemWait-----------------
	private	UI_INOUT_TYPE			SW_InOutType;
	//----------------LoadingMask------------------
	private	Color				LP_BgColor;
	/// <summary>
	/// Read by LP_PanelUpdate each frame to decide whether the mask is fading in, waiting, fading
	/// out or idle.
	/// </summary>
	private	UI_LOAD_STATE		LP_LoadState;
	
	/// <summary>
	/// The one model under ModelPosi; showing another model or hiding it destroys the current one.
	/// </summary>
	private	GameObject						mModelGo = null;
	private	Camera							ModelCamera = null;
	private	GameObject						ModelPosi = null;
	
	//----------------GM---------------------------
	public	UIMain.HD_OPEN_REASON			HD_OpenReason = UIMain.HD_OPEN_REASON.HeroView;
	/// <summary>
	/// A card instance ID when HD_OpenReason is HeroView, otherwise a hero item ID;
	/// HD_SkillResponse reads both fields.
	/// </summary>
	public	int								HD_ID = 0;
	
	/// <summary>
	/// Local_MS of the last skip-battle tip; tips are limited to one per 2000 ms.
	/// </summary>
	private	long							skipTipsTime = 0L;
	private	int								BR_Winner = -1;
	#endregion
	
	#region Button Response
	/// <summary>
	/// The public *Response methods are the entry points widgets and other managers call; each
	/// forwards to a private *Func with the same prefix, so the behaviour lives in that panel's
	/// region further down.
	/// </summary>
	public	void MA_GoBtnResponse()
	{ MA_GoBtnFunc(); }
	
	public	void NO_ReturnBtnResponse()
	{ NO_ReturnBtnFunc(); }
	public	void NO_GiveUpBtnResponse()
	{ NO_GiveUpBtnFunc(); }
	public	void NO_LineupBtnResponse()
	{ NO_LineupBtnFunc(); }
	public	void NO_BossBtnResponse()
	{ NO_BossBtnFunc(); }
	public	void NO_PvpBtnResponse()
	{ NO_PvpBtnFunc(); }
	
	
	
	public	void AI_GetRewardBtnResponse()
	{  AI_GetRewardBtnFunc(); }
	
	
	
	public	void AW_ActivityBtnResponse()
	{  AW_ActivityBtnFunc(); }	
	
	
	public	void PF_CloseBtnResponse()
	{ PF_CloseBtnFunc(); }
	public	void PF_NextOpponentBtnResponse()
	{ PF_NextOpponentBtnFunc(); }
	public	void PF_LineUpBtnResponse()
	{ PF_LineUpBtnFunc(); }
	public	void PF_NormalBtnResponse()
	{ PF_NormalBtnFunc(); }
	public	void PF_ForceBtnResponse()
	{ PF_ForceBtnFunc(); }
	public	void PF_RuleBtnResponse()
	{ PF_RuleBtnFunc(); }
	  
	public	void PF_TweenScaleResponse()
	{ PF_TweenScaleFunc(); }
	
	public	void PF_ReceivePvpAttackResponse( int requestResult)
	{ PF_ReceivePvpAttackFunc( requestResult); }
	//-----------------BossFight----------------------
	public	void BF_CloseBtnResponse()
	{ BF_CloseBtnFunc(); }
	
	public	void BF_TweenScaleResponse()
	{ BF_TweenScaleFunc(); }
	
	public	void BF_MyBossItemResponse(C_Boss boss, int type)
	{ BF_MyBossItemFunc(boss, type); }
	public	void BF_OtherBossItemResponse(C_Boss boss, int type)
	{ BF_OtherBossItemFunc(boss, type); }	
	//-----------------BossDetail----------------------
	public	void BD_RuleBtnResponse()
	{ BD_RuleBtnFunc(); }
	public	void BD_ForceBtnResponse()
	{ BD_ForceBtnFunc(); }
	public	void BD_NormalBtnResponse()
	{ BD_NormalBtnFunc(); }
	public	void BD_FinishBtnResponse()
	{ BD_FinishBtnFunc(); }
	public	void BD_CloseBtnResponse()
	{ BD_CloseBtnFunc(); }
	
	public	void BD_TweenScaleResponse()
	{ BD_TweenScaleFunc(); }
	
	public	void BD_ReceiveBossAttackResponse(int requestResult)
	{ BD_ReceiveBossAttackFunc(requestResult); }
	//--------------------MasterLevelUp----------------------
	public	void ML_TweenScaleResponse()
	{ ML_TweenScaleFunc(); }
	public	void ML_ColliderBtnResponse()
	{ ML_ColliderBtnFunc(); }
	public	void ML_CloseBtnResponse()
	{ ML_CloseBtnFunc(); }
	
	public	void UH_UseBtnResponse(int index)
	{ UH_UseBtnFunc(index); }
	public	void UH_CloseBtnResponse()
	{ UH_CloseBtnFunc(); }
	public	void UH_TweenScaleResponse()
	{ UH_TweenScaleFunc(); }
	
	/// <summary>
	/// Unlike the other grass entries this opens the panel itself rather than reacting to a button
	/// inside it.
	/// </summary>
	public	void UG_OpenUseGrassResponse()
	{ EnterUseGrassPanel(); }
	public	void UG_UseBtnResponse(int index)
	{ UG_UseBtnFunc(index); }
	public	void UG_CloseBtnResponse()
	{ UG_CloseBtnFunc(); }
	public	void UG_TweenScaleResponse()
	{ UG_TweenScaleFunc(); }
	//-------------------FailDetail----------------------------
	public	void FD_TweenScaleResponse()
	{ FD_TweenScaleFunc(); }
	
	public	void FD_CloseBtnResponse()
	{ FD_CloseBtnFunc(); }
	
	public	void FD_ItemResponse(int index)
	{ FD_ItemFunc(index); }
	//--------------------BossScore-------------------------
	public	void BS_ColliderResponse()
	{ BS_ColliderFunc(); }
	public	void BS_TweenScaleResponse()
	{ BS_TweenScaleFunc(); }
	//---------------------PvpScore-------------------------
	public	void PS_ColliderBtnResponse()
	{ PS_ColliderFunc(); }
	public	void PS_TweenScaleResponse()
	{ PS_TweenScaleFunc(); }
	//---------------------EndlessScore-------------------------
	public	void ES_ColliderBtnResponse()
	{ ES_ColliderFunc(); }
	public	void ES_TweenScaleResponse()
	{ ES_TweenScaleFunc(); }
	//---------------------TreasureScore------------------------
	public	void TS_ColliderBtnResponse()
	{ TS_ColliderFunc(); }
	public	void TS_TweenScaleResponse()
	{ TS_TweenScaleFunc(); }
	//--------------------HegemonyScore------------------------
	public	void HS_ColliderBtnResponse()
	{ HS_ColliderFunc(); }
	public	void HS_TweenScaleResponse()
	{ HS_TweenScaleFunc(); }
	//-------------------StageLineup--------------------
	public	void SL_TweenScaleResponse()
	{ SL_TweenScaleFunc(); }
	public	void SL_UseItemResponse()
	{ SL_UseItemFunc(); }
	public	void SL_PosBtnResponse(int pos)
	{ SL_PosBtnFunc(pos); }
	public	void SL_CloseBtnResponse()
	{ SL_CloseBtnFunc(); }
	//-----------------BoxAward-------------------------
	public	void BOA_TweenScaleResponse()
	{ BOA_TweenScaleFunc(); }
	public	void BOA_CloseBtnResponse()
	{ BOA_CloseBtnFunc(); }
	//---------------TerminatorDetail-----------------------
	public	void TD_TweenScaleResponse()
	{ TD_TweenScaleFunc(); }
	public	void TD_AddFriendBtnResponse()
	{ TD_AddFriendBtnFunc(); }
	public	void TD_CancelBtnResponse()
	{ TD_CancelBtnFunc(); }
	//------------------EncounterPlayer-----------------------
	public	void EP_TweenScaleResponse()
	{ EP_TweenScaleFunc(); }
	public	void EP_AddFriendBtnResponse()
	{ EP_AddFriendBtnFunc(); }
	public	void EP_CancelBtnResponse()
	{ EP_CancelBtnFunc(); }	
	//---------------------GameConfirm------------------
	public	void GC_TweenScaleResponse()
	{ GC_TweenScaleFunc(); }
	public	void GC_ConfirmBtnResponse()
	{ GC_ConfirmBtnFunc(); }
	public	void GC_CancelBtnResponse()
	{ GC_CancelBtnFunc(); }
	//-------------------MasterSkill----------------------
	public	void MS_UseEnergyBtnResponse()
	{ MS_UseEnergyBtnFunc(); }
	//--------------------FightState-----------------------
	public	void MF_SkipBattleBtnResponse()
	{ MF_SkipBattleBtnFunc(); }
	//--------------------BattleResult------------------------
	public	void BR_BattleResultOverResponse()
	{ BR_BattleResultOverFunc(); }
	//---------------BattleRevive-------------------
	public	void BRE_TweenScaleResponse()
	{ BRE_TweenScaleFunc(); }
	public	void BRE_OKBtnResponse()
	{ BRE_OKBtnFunc(); }
	public	void BRE_CancelBtnResponse()
	{ BRE_CancelBtnFunc(); }
	//--------------------HeroLevelUp----------------------
	public	void HL_TweenScaleResponse()
	{ HL_TweenScaleFunc(); }
	public	void HL_ColliderBtnResponse()
	{ HL_ColliderBtnFunc(); }
	public	void HL_CloseBtnResponse()
	{ HL_CloseBtnFunc(); }
	//--------------HerioRecruit-------------------
	public	void HR_TweenScaleResponse()
	{ HR_TweenScaleFunc(); }
	public	void HR_DetailBtnResponse()
	{ HR_DetailBtnFunc(); }
	public	void HR_RecruitBtnResponse(int recruitType)
	{ HR_RecruitBtnFunc(recruitType); }
	public	void HR_CloseBtnResponse()
	{ HR_CloseBtnFunc(); }
	//---------------NomalConfirm------------------
	public	void NC_TweenScaleResponse()
	{ NC_TweenScaleFunc(); }
	public	void NC_ConfirmBtnResponse()
	{ NC_ConfirmBtnFunc(); }
	//------------------UseDiamond-----------------------
	public	void UD_TweenScaleResponse()
	{ UD_TweenScaleFunc(); }
	public	void UD_ConfirmBtnResponse()
	{ UD_ConfirmBtnFunc(); }
	public	void UD_CancelBtnResponse()
	{ UD_CancelBtnFunc(); }
	public	void SYC_TweenScaleResponse()
	{ SYC_TweenScaleFunc(); }
	public	void SYC_ConfirmBtnResponse()
	{ SYC_ConfirmBtnFunc(); }
	public	void SW_TweenScaleResponse()
	{ SW_TweenScaleFunc(); }
	
	/// <summary>
	/// The Handle_* methods receive server answers and route them to the panel waiting for them.
	/// </summary>
	public	void Handle_Battle_Revive_Result( C_StageReviveResult result)
	{ BRE_Server_Battle_Revive_Result(result); }
	
	public	void Handle_Battle_Catch_Card_Result(int result)
	{ HR_Server_Battle_Catch_Card_Result(result); }
	
	/// <summary>
	/// A boss note goes to both the boss list and the boss detail scripts, so whichever is showing
	/// can refresh.
	/// </summary>
	public	void Handle_Boss_Note(C_BossNote bossNote)
	{ BF_Server_Boss_Note(bossNote); BD_Server_Boss_Note(bossNote);}
	
	public	void Handle_Event_Reward_Score( C_EventScoreReward reward)
	{ AI_Server_Event_Reward_Score( reward); }
	/// <summary>
	/// Rebuilds the activity-war widget from the current event brief info.
	/// </summary>
	public	void Handle_Event_Brief_Info()
	{ AcitivtyWarInit(); }	
	
	public	void Handle_Boss_Reward( C_BossReward bossReward)
	{ BF_Server_Boss_Reward(bossReward); }
	
	/// <summary>
	/// Friend request answers go to whichever of the two player panels is the current function
	/// state; in any other state the answer is dropped.
	/// </summary>
	public	void Handle_Social_Friend_Send_Req( FRIEND_REQUEST_RESULT_TYPE resultType)
	{
		switch( mUIFuncState)
		{
		case UI_FUNC_STATE.EncounterPlayerState:
			EP_Server_Social_Friend_Send_Req( resultType);
			break;
		case UI_FUNC_STATE.TerminatorDetailState:
			TD_Server_Social_Friend_Send_Req( resultType);
			break;
		}
	}
	
	public	void Handle_Store_Exchange()
	{ UD_Server_StoreExchange(); }	
	
	public	void Handle_UseGrass()
	{
		UG_Server_UseGrass();
	}
	#endregion
	
	#region Init
	/// <summary>
	/// Must run before Init: registers the singleton, keeps this UI across scene loads, takes this
	/// object's camera as the NGUI camera and pins the side panels to the screen edges. GameData
	/// must already exist, because the player info is read here.
	/// </summary>
	void Awake()
	{
		sInstance = this;
		Self_Go = gameObject;
		Self_Tf = transform;
		// camera is Unity's legacy Component shortcut for the Camera on this object.
		NGUICamera = camera;
		DontDestroyOnLoad(gameObject);
		
		mPlayerInfo = GameData.instance.PlayerInfo;
		
		ComponentInit();
	}	
	
	/// <summary>
	/// Until Start runs, mUIFuncState holds EmptyState, so EnterFuncUIPanel called earlier would
	/// take its closing branch instead of opening a panel.
	/// </summary>
	void Start()
	{
		mUIFuncState = UI_FUNC_STATE.MainState;
	}	
	
	private	void	ComponentInit()
	{
		NormalPart_ComponentInit();
		FightPart_ComponentInit();
	}
	
	/// <summary>
	/// Called by the owner after Awake. Order matters: NormalPanelInit creates the XP/SP pool and
	/// widgets, DelegateInit wires battle callbacks, HeroModelInit builds the model camera that all
	/// HMO_ calls need, and UIBehivourInit refreshes guide and tips.
	/// </summary>
	public	void	Init()
	{
		NormalPanelInit();
		
		DelegateInit();
		
		HeroModelInit();
		
		UIBehivourInit();
	}
	
	/// <summary>
	/// Points BattleManager's callbacks at this instance, replacing any earlier targets; battle
	/// events reach this UI only after this has run.
	/// </summary>
	private void DelegateInit()
	{
		BattleManager.instance.Delegate_SendHeroInitData = Delegate_SendHeroInitData;
		BattleManager.instance.Delegate_ShowUIATP = Delegate_ShowUIATP;
		BattleManager.instance.Delegate_ShowHeroAddition = Delegate_ShowHeroAddition;
		BattleManager.instance.Delegate_ShowBattleStart = Delegate_SendBattleStart;
		BattleManager.instance.Delegate_SendBattleStartData = Delegate_SendBattleStartData;
		BattleManager.instance.Delegate_SendHeroBloodData = Delegate_SendHeroBloodData;
		BattleManager.instance.Delegate_SendHeroHurtData = Delegate_SendHeroHurtData;
		BattleManager.instance.Delegate_SendSkillTipsData = Delegate_SendSkillTipsData;
		BattleManager.instance.Delegate_SendSelectHero = Delegate_SendSelectHero;
		BattleManager.instance.Delegate_SendHeroEnergyData = Delegate_SendHeroEnergyData;
		BattleManager.instance.Delegate_SendHeroDie = Delegate_SendHeroDie;
		BattleManager.instance.Delegate_SendHeroRevive = Delegate_SendHeroRevive;
		
		BattleManager.instance.Delegate_SendMasterEnergy = Delegate_SendMasterEnergy;
		BattleManager.instance.Delegate_SendStartMasterEnergy = Delegate_SendStartMasterEnergy;
		BattleManager.instance.Delegate_SendUseMasterEnergy = Delegate_SendUseMasterEnergy;
	}
	
	/// <summary>
	/// Keeps the stage brief and asks the gold box root for one new box per GoldBoxNum; with 0 no
	/// box is made.
	/// </summary>
	public	void	StageDataInit(C_StageStateBrief stage)
	{
		mStageData = stage;
		
		for(int i = 0; i < mStageData.GoldBoxNum; ++i)
		{
			theGoldBoxRoot.GetNewGoldBox();
		}
	}
	
	
	private	void	UIBehivourInit()
	{
		GuideManager.instance.CheckGuide(2, true);
		UPDATE_PvpData();
		UPDATE_BossData();
		
	}
	
	
	//----------------FightPart Delegate----------------------------
	public	void	Delegate_SendHeroInitData(SHOW_UI_HERO_INIT_DATA data)
	{ BB_DisposeHeroInitData(data); }
	/// <summary>
	/// These delegate targets unpack BattleManager events into the BA_, BB_, BT_, BE_, FM_, F_ and
	/// MS_ methods of the fight region.
	/// </summary>
	public	void	Delegate_ShowUIATP(List<SHOW_UI_ATP_DATA> atpInfoList)
	{ BA_HeroATPReflash(atpInfoList); }
	public	void	Delegate_ShowHeroAddition(int set, BATTLE_CAMP camp, int type, int pct)
	{ BT_DisposeHeroAddition(set, camp, type, pct); }
	public	void	Delegate_SendBattleStart()
	{ BE_DisposeBattleStart(); }
	/// <summary>
	/// Only stored; it is the divisor for every later ATP position.
	/// </summary>
	public	void	Delegate_SendBattleStartData(float maxAtpLength)
	{ mMaxAtpLength = maxAtpLength; }	
	public	void	Delegate_SendHeroBloodData(int set, BATTLE_CAMP camp, long hp, long fullHp)
	{ BB_DisposeHeroBloodData(set, camp, hp, fullHp); }
	public	void	Delegate_SendHeroHurtData(SHOW_UI_HURT_INFO hurtInfo, GameObject fix)
	{ FM_DisposeHeroHurtData(hurtInfo, fix); }
	public	void	Delegate_SendSkillTipsData(SHOW_UI_SKILLTIPS_INFO skillTips)
	{ FM_DisposeSkillTipsData(skillTips); }
	public	void	Delegate_SendSelectHero(Transform selectTf, Transform realTf)
	{ FM_SetSelectHero(selectTf, realTf); }
	public	void	Delegate_SendHeroEnergyData(int set, BATTLE_CAMP camp, int energy)
	{ BB_DisposeHeroEnergyData(set, camp, energy); }
	public	void	Delegate_SendHeroDie(int set, BATTLE_CAMP camp)
	{ F_DisposeHeroDie(set, camp); }
	public	void	Delegate_SendHeroRevive(int set, BATTLE_CAMP camp)
	{ F_DisposeHeroRevive(set, camp); }
	public	void	Delegate_SendMasterEnergy(int energy)
	{ MS_SendMasterEnergy(energy); }
	public	void	Delegate_SendStartMasterEnergy(int energy)
	{ MS_SendStartMasterEnergy(energy); }
	public	void	Delegate_SendUseMasterEnergy(int energy)
	{ MS_SendUseMasterEnergy(energy); }
	//---------------------------------------------------
	#endregion
	
	#region Update
	void Update()
	{
		// Only the loading mask needs per-frame work; every other panel is driven by tween-end and
		// button callbacks.
		LP_PanelUpdate();
	}
	#endregion
	
	#region ChangeState
	/// <summary>
	/// Shows one layer and hides the other. Entering FightState also builds the fight panel, which
	/// reads the camp lists and battle type, so those must be set first, as ChangeUIToFightState
	/// does.
	/// </summary>
	private void ChangeUIState(UI_STATE targetState)
	{
		switch(targetState)
		{
		case UI_STATE.NormalState:
			Normal_Part.SetActive(true);
			Fight_Part.SetActive(false);
			break;
		case UI_STATE.FightState:
			Normal_Part.SetActive(false);
			Fight_Part.SetActive(true);
			FightPanelInit();
			break;
		}
	}
	
	public	void	ChangeUIToNormalState()
	{ ChangeUIState(UI_STATE.NormalState); }
	/// <summary>
	/// Stores the battle type and both camp lists before switching, because FightPanelInit reads
	/// them immediately.
	/// </summary>
	public	void	ChangeUIToFightState(BATTLE_TYPE battleType, List<F_HERO_DATA> campAList, List<F_HERO_DATA> campBList)
	{
		mBattleType = battleType;
		BA_CampAHeroList = campAList;
		BA_CampBHeroList = campBList;
		
		ChangeUIState(UI_STATE.FightState); 
	}
	//-------------------------------FuncPanel------------------------------------
	private void EnterFuncUIPanel(UI_FUNC_STATE uiState)
	{
		// From MainState the requested panel opens at once. Otherwise the open panel is told to
		// close, the state drops to MainState and the request is parked; the closing panel's
		// out-tween handler calls ReceivePanelOutEvent, which re-enters here and opens it.
		// Example: pvp open, boss list requested: ExitPvpFightPanel runs, then after the tween
		// PF_ClosePanel and ReceivePanelOutEvent open the boss list. Requesting MainState just
		// closes the current panel, since opening MainState does nothing.
		if(mUIFuncState == UI_FUNC_STATE.MainState)
		{
			OpenFuncUIPanel(uiState);
			mUIFuncState = uiState;
		}else
		{
			CloseFuncUIPanel(mUIFuncState);
			mUIFuncState = UI_FUNC_STATE.MainState;
			mUITargetFuncState = uiState;
		}
	}
	/// <summary>
	/// Only these five states have panels; MainState and any other value open nothing but still
	/// become the current state in EnterFuncUIPanel.
	/// </summary>
	private void OpenFuncUIPanel(UI_FUNC_STATE uiState)
	{
		switch(uiState)
		{
		case UI_FUNC_STATE.MainState:
			break;
		case UI_FUNC_STATE.BossFightState:
			EnterBossFightPanel();
			break;
		case UI_FUNC_STATE.BossDetailState:
			EnterBossDetailPanel();
			break;
		case UI_FUNC_STATE.PvpFightState:
			EnterPvpFightPanel();
			break;
		case UI_FUNC_STATE.TerminatorDetailState:
			EnterTerminatorDetailPanel();
			break;
		case UI_FUNC_STATE.EncounterPlayerState:
			EnterEncounterPlayerPanel();
			break;
		default: 
			break;
		}
	}
	/// <summary>
	/// Starts the out tween of the given panel; the actual deactivation happens later in that
	/// panel's tween-end handler.
	/// </summary>
	private void CloseFuncUIPanel(UI_FUNC_STATE uiState)
	{
		switch(uiState)
		{
		case UI_FUNC_STATE.MainState:
			break;
		case UI_FUNC_STATE.BossFightState:
			ExitBossFightPanel();
			break;
		case UI_FUNC_STATE.PvpFightState:
			ExitPvpFightPanel();
			break;
		case UI_FUNC_STATE.BossDetailState:
			ExitBossDetailPanel();
			break;
		case UI_FUNC_STATE.TerminatorDetailState:
			ExitTerminatorDetailPanel();
			break;
		case UI_FUNC_STATE.EncounterPlayerState:
			ExitEncounterPlayerPanel();
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Opens the parked panel, if any, then clears it. The re-entry starts from MainState, so it
	/// opens directly and cannot park another request.
	/// </summary>
	private void ReceivePanelOutEvent()
	{
		if(mUITargetFuncState != UI_FUNC_STATE.EmptyState)
		{
			EnterFuncUIPanel(mUITargetFuncState);
			mUITargetFuncState = UI_FUNC_STATE.EmptyState;
		}
	}
	#endregion
	
	#region PanelInteractive
	/// <summary>
	/// The Android back key leaves for the main scene only while the stage is idle in normal state
	/// with a scene target; in any other stage state it is ignored.
	/// </summary>
	public void DisposeAndroidReturn()
	{
		if(StageManager.instance.StageState == StageManager.STAGE_STATE.NormalState &&
				StageManager.instance.NormalState == StageManager.NORMAL_STATE.IdleState &&
				StageManager.instance.TargetBehaviour == StageManager.TARGET_BEHAVIOUR.ToScene)
		{
			LoadingManager.instance.StartLoadScene( SCENE_TYPE.MainScene, false);
		}
	}
	#endregion
	
	#region NormalPart
	private void NormalPart_ComponentInit()
	{
		NormalMainPanel_ComponentInit();
	}
	
	private	void	NormalPanelInit()
	{ NormalMainPanelInit(); }
	//-----------------------NormalPart--------------------------
	private	void	NormalMainPanel_ComponentInit()
	{
		// Only x comes from the screen corner positions, so the panels follow the screen width
		// while staying vertically centred.
		NormalMain_Left.transform.localPosition = new Vector3(GameSysInfo.ScreenLTPos.x, 0, 0);
		NormalMain_Right.transform.localPosition = new Vector3(GameSysInfo.ScreenRTPos.x, 0, 0);
	}
	
	
	private	void	NormalMainPanelInit()
	{
		// A new pool on every Init, dropping popups pooled before it.
		NM_XpSpQueue = new Queue<S_NM_XPSPScript>();
		
		MI_MasterInfo.Init();
		
		AcitivtyWarInit();
		
		ActivityInfoInit();
	}
	
	/// <summary>
	/// Copies the current gold box count into the player's stage state before leaving, so it
	/// survives the scene change.
	/// </summary>
	private	void	NO_ReturnBtnFunc()
	{
		GameData.instance.PlayerInfo.StageState.GoldBoxNum = theGoldBoxRoot.GoldBoxNum;
		LoadingManager.instance.StartLoadScene( SCENE_TYPE.MainScene, false);
	}
	/// <summary>
	/// Both branches open the same confirm with the same action; only the message text id differs,
	/// chosen by whether the stage is an Endless activity.
	/// </summary>
	private	void	NO_GiveUpBtnFunc()
	{
		if( GameData.instance.PlayerInfo.StageState.StageType == ACTIVITY_TYPE.Endless)
		{
			EnterGameConfirmPanel( ScriptConfig.GetText( 361), NO_GiveUpAction, null);
		}
		else
		{
			EnterGameConfirmPanel( ScriptConfig.GetText( 362), NO_GiveUpAction, null);
		}
	}
	private void	NO_GiveUpAction()
	{
		// Runs only on confirm; the cancel action passed is null, so cancelling simply closes the
		// dialog.
		NetSender.instance.SEND_STAGE_LEAVE( mStageData.StageID);
	}
	private	void	NO_LineupBtnFunc()
	{
		EnterStageLineupPanel();
	}
	private	void	NO_BossBtnFunc()
	{
		EnterFuncUIPanel(UI_FUNC_STATE.BossFightState);
	}
	private	void	NO_PvpBtnFunc()
	{
		EnterFuncUIPanel(UI_FUNC_STATE.PvpFightState);
	}
	//-----------------------MasterAction-----------------------
	private	void	MA_GoBtnFunc()
	{
		// Same StageManager call the grass panel repeats after a successful item use.
		StageManager.instance.UIIS_MasterGo();
	}
	
	
	//-----------------------Encounter-------------------------
	private	void	SE_DisposeSceneEvent(int type)
	{
		// Maps types 1 to 7 onto a banner object, shows it with both side animations and the
		// blocker, and schedules SE_WaitEventOver. A type outside 1 to 7 leaves SE_ShowGo as it
		// was.
		SE_EventType = type;
		switch(type)
		{
		case 1:
			SE_ShowGo = SE_LevelUp;
			break;
		case 2:
			SE_ShowGo = SE_PvpBattle;
			break;
		case 3:
			SE_ShowGo = SE_BossBattle;
			break;
		case 4:
			SE_ShowGo = SE_SurpriseBoss;
			break;
		case 5:
			SE_ShowGo = SE_Awake;
			break;
		case 6:
			SE_ShowGo = SE_Clear;
			break;
		case 7:
			SE_ShowGo = SE_TreasureLevelUp;
			break;			
		}
		SE_ShowGo.SetActive(true);
		SE_Left.gameObject.SetActive(true);
		SE_Right.gameObject.SetActive(true);
		SE_Collider.SetActive(true);
		SE_Left.Play();
		SE_Right.Play();
		StartCoroutine(SE_WaitEventOver(type));
	}
	
	/// <summary>
	/// After 1.5 s hides the banner and continues by type: 1 master level-up, 2 pvp panel, 3 and 5
	/// boss detail, 4 and 6 report to StageManager, 7 only logs.
	/// </summary>
	private	IEnumerator	SE_WaitEventOver(int type)
	{
		yield return new WaitForSeconds(1.5f);
		SE_ShowGo.SetActive(false);
		SE_Left.gameObject.SetActive(false);
		SE_Right.gameObject.SetActive(false);
		SE_Collider.SetActive(false);
		switch(type)
		{
		case 1:
			ML_ShowMasterLevel();
			break;
		case 2:
			EnterFuncUIPanel(UI_FUNC_STATE.PvpFightState);
			break;
		case 3:
			EnterFuncUIPanel(UI_FUNC_STATE.BossDetailState);
			break;
		case 4:
			StageManager.instance.N_ShowSurpriseBossStateOver();
			break;
		case 5:
			EnterFuncUIPanel(UI_FUNC_STATE.BossDetailState);
			break;
		case 6:
			StageManager.instance.N_ShowClearStateClientOver();
			break;
		case 7:
			Debug.Log("SE_WaitEventOver called 7");
			break;			
		}
	}
	
	//--------------------------XPorSP--------------------------
	public	void			NM_ShowSpXp(Transform targetTf, int type, int value)
	{
		// Takes a popup from the pool or a new one and hands it the target transform, type and
		// value to display.
		S_NM_XPSPScript xpsp = NM_GetSpXpItem();
		xpsp.SetXPSPInfo(targetTf, type, value);
	}
	/// <summary>
	/// A pooled popup is reactivated; a new one is instantiated from the NM_XPSP prefab under
	/// NM_Parent's parent.
	/// </summary>
	private	S_NM_XPSPScript		NM_GetSpXpItem()
	{
		if(NM_XpSpQueue.Count > 0)
		{
			S_NM_XPSPScript xp = NM_XpSpQueue.Dequeue();
			xp.gameObject.SetActive(true);
			return xp;
		}
		
		GameObject spriteGo   = HelperTools.NewUI("NM_XPSP");
		spriteGo.transform.parent = NM_Parent.transform.parent;
		S_NM_XPSPScript sprite = spriteGo.GetComponent<S_NM_XPSPScript>();
		return sprite;
	}
	
	/// <summary>
	/// Popups hand themselves back here when finished; they are hidden and queued for
	/// NM_GetSpXpItem to reuse.
	/// </summary>
	public	void			NM_DisposeSpXpOver(S_NM_XPSPScript xpsp)
	{
		xpsp.gameObject.SetActive(false);
		NM_XpSpQueue.Enqueue(xpsp);
	}
	
	
	
	//----------------------BossActivity---------------
	private	void		AcitivtyWarInit()
	{
		// EventStatus 0 hides the activity-war widget; any other status shows it and runs its
		// initialisation.
		C_EventBriefInfo eventBriefInfo =GameData.instance.EventBriefInfo;
		if( (int)eventBriefInfo.EventStatus == 0)
		{
			AW_ActivityWar.gameObject.SetActive(false);
		}
		else
		{
			AW_ActivityWar.gameObject.SetActive(true);
			AW_ActivityWar.SetInit();
		}
	}
	
	
	private		void		AW_EventRankChange( int rank)
	{
		AW_ActivityWar.Reflash_EventRank( rank);
	}
	private		void		AW_EventScoreRankChange( int rank, long score)
	{
		AW_ActivityWar.Reflash_EventScoreRank( rank , score);
	}
	//------------------ActivityInfo-----------------------	
	private	void	ActivityInfoInit()
	{
		AI_ActivityInfo.SetInit();
	}
	
	private		void		AI_EventRankChange( int rank)
	{
		AI_ActivityInfo.Reflash_EventRank( rank);
	}
	private		void		AI_EventScoreRankChange( int rank, long score, int leftscore)
	{
		AI_ActivityInfo.Reflash_EventScoreRank( rank , score, leftscore);
	}
	
	private		void		AI_EventOtherRankChange( int rank )
	{
		AI_ActivityInfo.Reflash_EventOtherRank( rank);
	}
	
	private		void		AI_EventRewardChange( C_Reward reward, int leftScore)
	{
		AI_ActivityInfo.Reflash_EventReward( reward,leftScore);
	}
	
	private	void	AI_GetRewardBtnFunc()
	{
		// Asks the server only when no score is left before the next reward (value 0 or below);
		// the wait panel stays until AI_Server_Event_Reward_Score.
		if(GameData.instance.EventBriefInfo.NextRewardScoreLeft <= 0)
		{
			EnterWaitServerPanel();
			NetSender.instance.SEND_EVENT_GET_SCORE_REWARD();
		}
	}
	
	
	//----------------------------------------------------
	
	public	void	AW_ActivityBtnFunc()
	{
		// ContinueOptionType 3 is left in GameData for the main scene to read after it loads.
		GameData.instance.ContinueOptionType = 3;
		LoadingManager.instance.StartLoadScene( SCENE_TYPE.MainScene, false);
	}	
	
	
	
	//----------------------------------------------------
	
	private		void		AI_Server_Event_Reward_Score( C_EventScoreReward reward)
	{
		// Closes the wait panel, updates the next-reward display, then shows the earned reward
		// through the box award panel as type 5.
		ExitWaitServerPanel();
		AI_EventRewardChange( reward.NextReward,reward.NextRewardScoreLeft);
		
		//开启获得奖励界面
		DisposeActivityReward(reward.ScoreReward);
	}
	//-------------Operate Forbid-------------------
	public	void	EnterOperateForbidPanel()
	{
		OperateCollider.SetActive(true);
	}
	public	void	ExitOperateForbidPanel()
	{
		OperateCollider.SetActive(false);
	}
	#endregion
	#region PvpFightPart
	/// <summary>
	/// Raises the shared blocker, activates and enters the pvp script, then tweens the panel in.
	/// </summary>
	private	void	EnterPvpFightPanel()
	{
		NF_Collider.SetActive(true);
		PF_OpenPanel();
		PF_PanelInOut(true);
	}
	private	void	ExitPvpFightPanel()
	{ PF_PanelInOut(false); }
	
	private	void	PF_OpenPanel()
	{
		PvpFight.gameObject.SetActive(true);
		PF_PvpFight.Enter();
	}
	private	void	PF_ClosePanel()
	{
		PF_PvpFight.Exit();
		NF_Collider.SetActive(false);
		PvpFight.gameObject.SetActive(false);
		
		HMO_HideHeroModel();
	}
	/// <summary>
	/// Records the direction first so the tween-end handler knows whether the panel was opening or
	/// closing. In goes from 0.9 to 1 with a bounce, out from 1 to 0.7 eased, both in 0.15 s. If a
	/// tween is already running no new one starts, but the direction is still overwritten.
	/// </summary>
	private		void	PF_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			PF_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			PF_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.7f, 0.7f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!PvpFight.InTween)
		{PvpFight.Begin(start, end, 0.15f, method);}
	}
	
	/// <summary>
	/// Out: closes the pvp panel, opens any parked panel, then tells StageManager the pvp encounter
	/// display is over. In needs nothing.
	/// </summary>
	private	void	PF_TweenScaleInOutOver()
	{
		switch(PF_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			PF_ClosePanel();
			ReceivePanelOutEvent();
			StageManager.instance.N_ShowEncounterPvpStateOver();
			break;
		}
	}
	private	void	PF_CloseResponse()
	{
		EnterFuncUIPanel(UI_FUNC_STATE.MainState);
	}
	
	private	void	PF_CloseBtnFunc()
	{ PF_CloseResponse(); }
	public	void	PF_NextOpponentBtnFunc()
	{ PF_PvpFight.SelectNextOpponent(); }
	private	void	PF_LineUpBtnFunc()
	{ PF_PvpFight.SelectNextLineup(); }
	private	void	PF_NormalBtnFunc()
	{ PF_PvpFight.SelectNormalAttack(); }
	private	void	PF_ForceBtnFunc()
	{ PF_PvpFight.SelectForceAttack(); }
	private	void	PF_RuleBtnFunc()
	{
		
	}
	
	private	void	PF_TweenScaleFunc()
	{
		PF_TweenScaleInOutOver();
	}
	
	/// <summary>
	/// Result 1 closes back to MainState; 3 and any other code show a notice, each with its own
	/// text id, leaving the pvp panel open.
	/// </summary>
	private	void	PF_ReceivePvpAttackFunc( int requestResult)
	{
		ExitWaitServerPanel();
		
		switch( requestResult)
		{
		case 1:
			EnterFuncUIPanel(UI_FUNC_STATE.MainState);
			break;
		case 3:
			EnterNoticeConfirmPanel( ScriptConfig.GetText( 363));
			break;
		default:
			EnterNoticeConfirmPanel( ScriptConfig.GetText( 318));
			break;
		}
	}
	#endregion
	#region BossFightPart
	/// <summary>
	/// Starts the list flow at AllBoss_Step with the blocker up; the list script clears any earlier
	/// selection on Enter.
	/// </summary>
	private	void	EnterBossFightPanel()
	{
		BF_Step = BF_STEP.AllBoss_Step;
		NF_Collider.SetActive(true);
		BF_OpenPanel();
		BF_PanelInOut(true);
	}
	/// <summary>
	/// From the list it simply animates out. If a boss detail is showing, the hidden list is closed
	/// at once and only the detail animates; its out handler then finishes, because BF_Step is now
	/// Close_Step. At Close_Step nothing happens.
	/// </summary>
	private	void	ExitBossFightPanel()
	{
		switch(BF_Step)
		{
		case BF_STEP.AllBoss_Step:
			BF_Step = BF_STEP.Close_Step;
			BF_PanelInOut(false);
			break;
		case BF_STEP.BossDetail_Step:
			BF_Step = BF_STEP.Close_Step;
			BF_ClosePanel();
			ExitBossDetailPanel();
			break;
		}
	}
	
	/// <summary>
	/// -1 marks that no boss is selected yet.
	/// </summary>
	private	void	BF_OpenPanel()
	{
		BossFight.gameObject.SetActive(true);
		BF_SelectBossID = -1;
		BF_BossFight.Enter();
	}
	private	void	BF_ClosePanel()
	{
		NF_Collider.SetActive(false);
		BossFight.gameObject.SetActive(false);
		BF_BossFight.Exit();
	}
	/// <summary>
	/// Same timing as the pvp tween, except that z is scaled too.
	/// </summary>
	private		void	BF_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			BF_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 0.9f);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			BF_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.7f, 0.7f, 0.7f);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!BossFight.InTween)
		{BossFight.Begin(start, end, 0.15f, method);}
	}
	
	/// <summary>
	/// Out at Close_Step closes the list and opens any parked panel. Out at BossDetail_Step hides
	/// the list without exiting it and opens the chosen boss's detail with the BossFight reason.
	/// </summary>
	private	void	BF_TweenScaleInOutOver()
	{
		switch(BF_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			switch(BF_Step)
			{
			case BF_STEP.Close_Step:
				BF_ClosePanel();
				ReceivePanelOutEvent();
				break;
			case BF_STEP.BossDetail_Step:
				BF_TemporaryLeave();
				EnterBossDetailPanel(BD_OPEN_REASON.BossFight, BF_SelectBoss);
				break;
			}
			break;
		}
	}
	private	void	BF_CloseResponse()
	{
		// Removes expired bosses from GameData before the list closes.
		GameData.instance.ClearOverdueBoss();
		EnterFuncUIPanel(UI_FUNC_STATE.MainState);
	}
	
	/// <summary>
	/// Only deactivates; the list script is not exited, so BF_TemporaryReturn can show it again
	/// with its state intact.
	/// </summary>
	private	void	BF_TemporaryLeave()
	{
		BossFight.gameObject.SetActive(false);
	}
	private	void	BF_TemporaryReturn()
	{
		BossFight.gameObject.SetActive(true);
		BF_PanelInOut(true);
	}
	
	
	private	void	BF_CloseBtnFunc()
	{ BF_CloseResponse();  }
	private	void	BF_TweenScaleFunc()
	{ BF_TweenScaleInOutOver(); }
	
	private	void	BF_MyBossItemFunc(C_Boss boss, int type)
	{
		// Own-boss entries whose InstanceID is -1 are ignored; entries of other players' bosses
		// are always opened.
		if(boss.InstanceID != -1)
		{
			BF_Step = BF_STEP.BossDetail_Step;
			BF_SelectBoss = boss;
			BF_SelectBossID = boss.InstanceID;
			BF_PanelInOut(false);
		}
	}
	private	void	BF_OtherBossItemFunc(C_Boss boss, int type)
	{
		BF_Step = BF_STEP.BossDetail_Step;
		BF_SelectBoss = boss;
		BF_SelectBossID = boss.InstanceID;
		BF_PanelInOut(false);
	}
	
	private	void	BF_Server_Boss_Note(C_BossNote bossNote)
	{
		BF_BossFight.ReceiveServerBossNote(bossNote);
	}
	
	private		void	BF_Server_Boss_Reward( C_BossReward bossReward)
	{
		ExitWaitServerPanel();
		BF_BossFight.ReceiveServerReward(bossReward);
	}
	#endregion
	#region BossDetail
	/// <summary>
	/// Used by scene events and boss results with BD_Boss already set by the caller; sets open type
	/// 2 and raises the blocker, which the list route leaves to the list.
	/// </summary>
	private	void	EnterBossDetailPanel()
	{
		BD_OpenReason = BD_OPEN_REASON.BossDetail;
		BD_OpenType = 2;
		NF_Collider.SetActive(true);
		BD_OpenPanel();
		BD_PanelInOut(true);
	}
	/// <summary>
	/// List route: the open type follows the reason (BossFight 1, BossDetail 2); the blocker is
	/// left as the list set it.
	/// </summary>
	private	void	EnterBossDetailPanel(BD_OPEN_REASON reason, C_Boss boss)
	{
		BD_OpenReason = reason;
		switch(BD_OpenReason)
		{
		case BD_OPEN_REASON.BossDetail:
			BD_OpenType = 2;
			break;
		case BD_OPEN_REASON.BossFight:
			BD_OpenType = 1;
			break;
		}
		
		BD_Boss = boss;
		BD_OpenPanel();
		BD_PanelInOut(true);
	}
	
	private	void	ExitBossDetailPanel()
	{
		BD_PanelInOut(false);
	}
	
	private	void	BD_OpenPanel()
	{
		BossDetail.gameObject.SetActive(true);
		BD_BossDetail.Enter(BD_Boss);
	}
	/// <summary>
	/// Exits the detail script first, then hides the panel and any hero model the detail showed.
	/// </summary>
	private	void	BD_ClosePanel()
	{
		BD_BossDetail.Exit();
		if(BD_OpenReason == BD_OPEN_REASON.BossDetail)
		{
			NF_Collider.SetActive(false);
		}
		BossDetail.gameObject.SetActive(false);
		
		HMO_HideHeroModel();
	}
	
	
	private		void	BD_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			BD_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			BD_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.7f, 0.7f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!BossDetail.InTween)
		{BossDetail.Begin(start, end, 0.15f, method);}
	}
	
	private	void	BD_RuleResponse()
	{
	}
	/// <summary>
	/// From the list, sets AllBoss_Step so the out handler brings the list back; otherwise closes
	/// through the function state machine.
	/// </summary>
	private	void	BD_CloseResponse()
	{
		if(BD_OpenReason == BD_OPEN_REASON.BossFight)
		{
			BF_Step = BF_STEP.AllBoss_Step;
			ExitBossDetailPanel();
		}else
		{
			EnterFuncUIPanel(UI_FUNC_STATE.MainState);
		}
	}
	
	/// <summary>
	/// BossFight reason: Close_Step closes the detail and opens any parked panel, AllBoss_Step
	/// returns to the list. BossDetail reason: closes, opens any parked panel and tells
	/// StageManager the boss encounter display is over.
	/// </summary>
	private	void	BD_TweenScaleInOutOver()
	{
		switch(BD_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			switch(BD_OpenReason)
		{
			case BD_OPEN_REASON.BossFight:
				switch(BF_Step)
				{
				case BF_STEP.Close_Step:
					BD_ClosePanel();
					ReceivePanelOutEvent();
					break;
				case BF_STEP.AllBoss_Step:
					BD_ClosePanel();
					BF_TemporaryReturn();
					break;
				}
				break;
			case BD_OPEN_REASON.BossDetail:
				BD_ClosePanel();
				ReceivePanelOutEvent();
				StageManager.instance.N_ShowEncounterBossStateOver();
				break;
			}
			break;
		}
	}
	
	private		void	BD_RuleBtnFunc()
	{ BD_RuleResponse();}
	private		void	BD_ForceBtnFunc()
	{ BD_BossDetail.SelectForceAttack(); }
	private		void	BD_NormalBtnFunc()
	{ BD_BossDetail.SelectNormalAttack(); }
	private		void	BD_FinishBtnFunc()
	{ 
		// Asks for the shown boss's reward; the answer arrives through Handle_Boss_Reward and goes
		// to the boss list script, which closes the wait panel.
		NetSender.instance.SEND_BOSS_GET_REWARD( BD_Boss.InstanceID);
		EnterWaitServerPanel();
	}
	private	void		BD_CloseBtnFunc()
	{ BD_CloseResponse(); }
	private	void		BD_TweenScaleFunc()
	{
		BD_TweenScaleInOutOver();
	}
	/// <summary>
	/// Result 1 closes back to MainState; 3, 4 and other codes show notices with different text ids
	/// and leave the detail open.
	/// </summary>
	private	void	BD_ReceiveBossAttackFunc(int requestResult)
	{
		ExitWaitServerPanel();
		
		switch( requestResult)
		{
		case 1:
			EnterFuncUIPanel(UI_FUNC_STATE.MainState);
			break;
		case 3:
			EnterNoticeConfirmPanel( ScriptConfig.GetText( 364));
			break;
		case 4:
			EnterNoticeConfirmPanel( ScriptConfig.GetText( 365));
			break;
		default:
			EnterNoticeConfirmPanel( ScriptConfig.GetText( 318));
			break;
		}
	}
	
	private	void	BD_Server_Boss_Note(C_BossNote bossNote)
	{
		BD_BossDetail.ReceiveServerBossNote(bossNote);
	}
	#endregion
	#region UseHorn
	/// <summary>
	/// Stores the opener's callback and the needed amount before the panel fills its labels from
	/// them.
	/// </summary>
	public	void	EnterUseHornPanel(Action<int> useAction, int recoverEnergy)
	{
		UH_UseAction = useAction;
		UH_RecoverEnergy = recoverEnergy;
		UH_OpenPanel();
		UH_PanelInOut(true);
	}
	private	void	ExitUseHornPanel()
	{
		UH_CloseType = 1;
		UH_PanelInOut(false);
	}
	
	private		void	UH_OpenPanel()
	{
		UseHorn.gameObject.SetActive(true);
		UH_PanelInit();
	}
	private		void	UH_ClosePanel()
	{
		UseHorn.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Same pattern as the other panels, but it shrinks only to 0.9 when closing.
	/// </summary>
	private		void	UH_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			UH_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			UH_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.9f, 0.9f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!UseHorn.InTween)
		{UseHorn.Begin(start, end, 0.15f, method);}
	}
	
	private		void	UH_PanelInit()
	{
		UH_TipsLabel.text = ScriptConfig.GetText( 356, UH_RecoverEnergy);
		
		// Counts of item IDs 3 and 4 come from the player's item list; a missing item shows 0, and
		// if an ID appears twice the last entry wins.
		int small = 0;
		int big = 0;
		
		List<C_Item> items = mPlayerInfo.Items.Items;
	
		for(int i = 0; i < items.Count; ++i)
		{
			C_Item item = items[i];
			if(item.ItemID == 3)
			{ small = item.Num; }
			else if(item.ItemID == 4)
			{ big = item.Num; }
		}
		UH_SmallNum.text = small.ToString();
		UH_BigNum.text = big.ToString();
	}
	
	
	
	/// <summary>
	/// Needs at least UH_RecoverEnergy of item ID 3. Example: need 5, own 3: the panel closes with
	/// type 3 and a notice follows. With enough, the callback gets 3, the panel closes and the wait
	/// panel is raised.
	/// </summary>
	private		void	UH_Use1Response()
	{
		int small = 0;
		
		List<C_Item> items = mPlayerInfo.Items.Items;
		for(int i = 0; i < items.Count; ++i)
		{
			C_Item item = items[i];
			if(item.ItemID == 3)
			{ 
				small = item.Num;
				break;
			}
		}
		
		if(small >= UH_RecoverEnergy)
		{
			UH_UseAction(3);
			ExitUseHornPanel();
			EnterWaitServerPanel();
		}else
		{
			UH_CloseType = 3;
			UH_PanelInOut(false);
		}
		
	}
	/// <summary>
	/// Needs only one item ID 4; with none the panel closes with type 2, and the use-diamond offer
	/// that follows calls UH_UseItemAction after a purchase.
	/// </summary>
	private	void	UH_Use2Response()
	{
		int big = 0;
		
		List<C_Item> items = mPlayerInfo.Items.Items;
	
		for(int i = 0; i < items.Count; ++i)
		{
			C_Item item = items[i];
			if(item.ItemID == 4)
			{
				big = item.Num;
				break;
			}
		}
		
		if(big >= 1)
		{
			UH_UseItemAction();
			ExitUseHornPanel();
			EnterWaitServerPanel();
		}else
		{
			UH_CloseType = 2;
			UH_PanelInOut(false);
		}
		
	}
	private	void	UH_UseItemAction()
	{
		UH_UseAction(4);
	}
	
	private		void	UH_CloseResponse()
	{
		ExitUseHornPanel();
	}
	
	/// <summary>
	/// Out: hides the panel and runs the follow-up stored in UH_CloseType.
	/// </summary>
	private	void	UH_TweenScaleInOutOver()
	{
		switch(UH_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			UH_ClosePanel();
			switch( UH_CloseType)
			{
			case 1:
				break;
			case 2:
				EnterUseDiamondPanel( 1, UH_UseItemAction);
				break;				
			case 3:
				EnterNoticeConfirmPanel( ScriptConfig.GetText( 357));
				break;
			}
			break;
		}
	}
	
	
	
	
	private		void	UH_UseBtnFunc(int index)
	{
		switch(index)
		{
		case 1:
			UH_Use1Response();
			break;
		case 2:
			UH_Use2Response();
			break;
		}
	}
	private	void	UH_CloseBtnFunc()
	{ UH_CloseResponse();  }
	private	void	UH_TweenScaleFunc()
	{ UH_TweenScaleInOutOver(); }
	
	#endregion
	#region UseGrass
	/// <summary>
	/// Opened directly by UG_OpenUseGrassResponse; unlike the horn panel it takes no callback and
	/// sends the item use itself.
	/// </summary>
	private void EnterUseGrassPanel()
	{
		UG_OpenPanel();
		UG_PanelInOut(true);
	}
	
	private void ExitUseGrassPanel()
	{
		UG_CloseType = 1;
		UG_PanelInOut(false);
	}
	
	
	private void UG_OpenPanel()
	{
		UseGrass.gameObject.SetActive(true);
		UG_PanelInit();
	}
	private void UG_ClosePanel()
	{
		UseGrass.gameObject.SetActive(false);
	}
	
	private		void	UG_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			UG_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			UG_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.9f, 0.9f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!UseGrass.InTween)
		{UseGrass.Begin(start, end, 0.15f, method);}
	}
	
	private		void	UG_PanelInit()
	{
		// Counts come from GameData by ITEM_ID rather than from the player item list the horn
		// panel scans.
		int small = GameData.instance.GetItemNum(ITEM_ID.Small_Grass);
		int big = GameData.instance.GetItemNum(ITEM_ID.Big_Grass);
		UG_SmallNum.text = small.ToString();
		UG_BigNum.text = big.ToString();
	}
	
	
	/// <summary>
	/// Without small grass the panel closes with type 3 and a notice; there is no diamond offer for
	/// the small one.
	/// </summary>
	private		void	UG_Use1Response()
	{
		int small = GameData.instance.GetItemNum(ITEM_ID.Small_Grass);
		
		if(small >= 1)
		{
			NetSender.instance.SEND_ITEM_USE(ITEM_ID.Small_Grass);
			ExitUseGrassPanel();
			EnterWaitServerPanel();
		}else
		{
			UG_CloseType = 3;
			UG_PanelInOut(false);
		}
	}
	
	
	private	void	UG_Use2Response()
	{
		int big = GameData.instance.GetItemNum(ITEM_ID.Big_Grass);
		
		if(big >= 1)
		{
			UG_UseItemAction();
			ExitUseGrassPanel();
			EnterWaitServerPanel();
		}else
		{
			UG_CloseType = 2;
			UG_PanelInOut(false);
		}
	}
	private	void	UG_UseItemAction()
	{
		NetSender.instance.SEND_ITEM_USE(ITEM_ID.Big_Grass);
	}
	
	private		void	UG_CloseResponse()
	{
		ExitUseGrassPanel();
	}
	
	private	void	UG_TweenScaleInOutOver()
	{
		switch(UG_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			UG_ClosePanel();
			switch( UG_CloseType)
			{
			case 1:
				break;
			case 2:
				EnterUseDiamondPanel( 2, UG_UseItemAction);
				break;				
			case 3:
				EnterNoticeConfirmPanel( ScriptConfig.GetText( 358));
				break;
			}
			break;
		}
	}
	
	
	/// <summary>
	/// After the server confirms grass use, the same call as the Go button is made again.
	/// </summary>
	private	void	UG_Server_UseGrass()
	{
		StageManager.instance.UIIS_MasterGo();
	}	
	
	private		void	UG_UseBtnFunc(int index)
	{
		switch(index)
		{
		case 1:
			UG_Use1Response();
			break;
		case 2:
			UG_Use2Response();
			break;
		}
	}
	private	void	UG_CloseBtnFunc()
	{ UG_CloseResponse();  }
	private	void	UG_TweenScaleFunc()
	{ UG_TweenScaleInOutOver(); }
	#endregion
	#region FailDetail
	/// <summary>
	/// Shown after a lost PVE fight; closing it reports back to StageManager.
	/// </summary>
	private void EnterFailDetailPanel()
	{
		FD_OpenPanel();
		FD_PanelInOut(true);
	}
	
	private void ExitFailDetailPanel()
	{
		FD_PanelInOut(false);
	}
	
	private	void	FD_OpenPanel()
	{
		FailDetail.gameObject.SetActive(true);
		FD_Collider.SetActive(true);
	}
	private void	FD_ClosePanel()
	{
		FailDetail.gameObject.SetActive(false);
		FD_Collider.SetActive(false);
	}
	
	
	private		void	FD_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			FD_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			FD_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.9f, 0.9f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!FailDetail.InTween)
		{FailDetail.Begin(start, end, 0.15f, method);}
	}
	
	/// <summary>
	/// Out reports the PVE result display as finished to StageManager.
	/// </summary>
	private	void	FD_TweenInOutOver()
	{
		switch(FD_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			FD_ClosePanel();
			StageManager.instance.N_ShowPveShowStateOver();
			break;
		}
	}	
	
	private		void	FD_TweenScaleFunc()
	{
		FD_TweenInOutOver();
	}
	
	private	void	FD_CloseBtnFunc()
	{ ExitFailDetailPanel(); }
	
	/// <summary>
	/// Maps item index 1 to 4 onto ContinueOptionType 5 to 8 (any other index gives 0), starts
	/// loading the main scene and starts closing the panel.
	/// </summary>
	private	void	FD_ItemFunc(int index)
	{
		int type = 0;
		switch(index)
		{
		case 1:
			type = 5;
			break;
		case 2:
			type = 6;
			break;
		case 3:
			type = 7;
			break;
		case 4:
			type = 8;
			break;
		}
		GameData.instance.ContinueOptionType = type;
		LoadingManager.instance.StartLoadScene( SCENE_TYPE.MainScene, false);
		
		ExitFailDetailPanel();
	}
	#endregion
	#region BossScore
	/// <summary>
	/// The score panels share one shape: store the statistics, raise a blocker, fill the panel
	/// script, tween in from 0.9. A collider click tweens out to 0.8 in 0.2 s, and the end handler
	/// tells StageManager that display is over.
	/// </summary>
	private	void	EnterBossScorePanel(C_RaidbossScoreStatistic statistic)
	{
		BS_Statistic = statistic;
		BS_Collider.SetActive(true);
		BS_OpenPanel();
		BS_PanelInOut(true);
	}
	private	void	ExitBossScorePanel()
	{
		BS_PanelInOut(false);
	}
	
	private	void	BS_OpenPanel()
	{
		BossScore.gameObject.SetActive(true);
		BS_BossScore.SetActivityScore(BS_Statistic);
	}
	private	void	BS_ClosePanel()
	{
		BossScore.gameObject.SetActive(false);
		BS_Collider.SetActive(false);
	}
	
	private		void	BS_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			BS_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			BS_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.8f, 0.8f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!BossScore.InTween)
		{BossScore.Begin(start, end, 0.2f, method);}
	}
	
	private	void	BS_TweenScaleInOutOver()
	{
		switch(BS_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			BS_ClosePanel();
			StageManager.instance.N_ShowBossScoreStateOver();
			break;
		}
	}
	
	private	void	BS_ColliderFunc()
	{
		ExitBossScorePanel();
	}
	private	void	BS_TweenScaleFunc()
	{
		BS_TweenScaleInOutOver();
	}
	#endregion
	#region PvpScore
	private	void	EnterPvpScorePanel(C_RaidpvpScoreStatistic statistic)
	{
		PS_Statistic = statistic;
		PS_Collider.SetActive(true);
		PS_OpenPanel();
		PS_PanelInOut(true);
	}
	private	void	ExitPvpScorePanel()
	{
		PS_PanelInOut(false);
	}
	
	private	void	PS_OpenPanel()
	{
		PvpScore.gameObject.SetActive(true);
		PS_PvpScore.SetActivityScore(PS_Statistic);
	}
	private	void	PS_ClosePanel()
	{
		PvpScore.gameObject.SetActive(false);
		PS_Collider.SetActive(false);
	}
	
	private		void	PS_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			PS_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			PS_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.8f, 0.8f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		PvpScore.Begin(start, end, 0.2f, method);
	}
	
	private	void	PS_TweenScaleInOutOver()
	{
		switch(PS_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			PS_ClosePanel();
			StageManager.instance.N_ShowPvpScoreStateOver();
			break;
		}
	}
	
	private	void	PS_ColliderFunc()
	{
		ExitPvpScorePanel();
	}
	private	void	PS_TweenScaleFunc()
	{
		PS_TweenScaleInOutOver();
	}
	
	#endregion
	#region EndlessScore
	/// <summary>
	/// The type is passed unchanged to the endless score script.
	/// </summary>
	private	void	EnterEndlessScorePanel(int type, C_EndlessScoreStatistic statistic)
	{
		ES_Type = type;
		ES_Statistic = statistic;
		ES_Collider.SetActive(true);
		ES_OpenPanel();
		ES_PanelInOut(true);
	}
	private	void	ExitEndlessScorePanel()
	{
		ES_PanelInOut(false);
	}
	
	private	void	ES_OpenPanel()
	{
		EndlessScore.gameObject.SetActive(true);
		ES_EndlessScore.SetActivityScore(ES_Type, ES_Statistic);
	}
	private	void	ES_ClosePanel()
	{
		EndlessScore.gameObject.SetActive(false);
		ES_Collider.SetActive(false);
	}
	
	private		void	ES_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			ES_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			ES_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.8f, 0.8f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!EndlessScore.InTween)
		{EndlessScore.Begin(start, end, 0.2f, method);}
	}
	
	private	void	ES_TweenScaleInOutOver()
	{
		switch(ES_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			ES_ClosePanel();
			StageManager.instance.N_ShowEndlessScoreStateOver();
			break;
		}
	}
	
	private	void	ES_ColliderFunc()
	{
		ExitEndlessScorePanel();
	}
	private	void	ES_TweenScaleFunc()
	{
		ES_TweenScaleInOutOver();
	}
	
	
	#endregion
	#region TreasureScore
	private	void	EnterTresureScorePanel(C_TreasureScoreStatistic statistic)
	{
		TS_Statistic = statistic;
		TreasureScore.gameObject.SetActive(true);
		TS_Collider.SetActive(true);
		TS_OpenPanel();
		TS_PanelInOut(true);
	}
	private	void	ExitTreasureScorePanel()
	{
		TS_PanelInOut(false);
	}
	
	private	void	TS_OpenPanel()
	{
		TreasureScore.gameObject.SetActive(true);
		TS_TreasureScore.SetActivityScore(TS_Statistic);
	}
	private	void	TS_ClosePanel()
	{
		TreasureScore.gameObject.SetActive(false);
		TS_Collider.SetActive(false);
	}
	
	private		void	TS_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			TS_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			TS_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.8f, 0.8f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!TreasureScore.InTween)
		{TreasureScore.Begin(start, end, 0.2f, method);}
	}
	
	private	void	TS_TweenScaleInOutOver()
	{
		switch(TS_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			TS_ClosePanel();
			StageManager.instance.N_ShowTreasureScoreStateOver();
			break;
		}
	}
	
	private	void	TS_ColliderFunc()
	{
		ExitTreasureScorePanel();
	}
	private	void	TS_TweenScaleFunc()
	{
		TS_TweenScaleInOutOver();
	}
	#endregion
	#region HegemonyScore
	private	void	EnterHegemonyScorePanel(C_HegemonyScoreStatistic statistic)
	{
		HS_Statistic = statistic;
		HS_Collider.SetActive(true);
		HS_OpenPanel();
		HS_PanelInOut(true);
	}
	private	void	ExitHegemonyScorePanel()
	{
		HS_PanelInOut(false);
	}
	
	private	void	HS_OpenPanel()
	{
		HegemonyScore.gameObject.SetActive(true);
		HS_HegemonyScore.SetActivityScore(HS_Statistic);
	}
	private	void	HS_ClosePanel()
	{
		HegemonyScore.gameObject.SetActive(false);
		HS_Collider.SetActive(false);
	}
	
	private		void	HS_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			HS_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			HS_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.8f, 0.8f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!HegemonyScore.InTween)
		{HegemonyScore.Begin(start, end, 0.2f, method);}
	}
	
	private	void	HS_TweenScaleInOutOver()
	{
		switch(HS_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			HS_ClosePanel();
			StageManager.instance.N_ShowHegemonyScoreStateOver();
			break;
		}
	}
	
	private	void	HS_ColliderFunc()
	{
		ExitHegemonyScorePanel();
	}
	private	void	HS_TweenScaleFunc()
	{
		HS_TweenScaleInOutOver();
	}
	
	
	#endregion
	#region StageLineup
	/// <summary>
	/// The lineup panel shares NF_Collider with the function panels but is not part of the function
	/// state machine.
	/// </summary>
	private	void	EnterStageLineupPanel()
	{
		NF_Collider.SetActive(true);
		SL_OpenPanel();
		SL_PanelInOut(true);
	}
	private	void	ExitStageLineupPanel()
	{
		SL_PanelInOut(false);
	}
	
	private	void	SL_OpenPanel()
	{
		StageLineup.gameObject.SetActive(true);
		SL_Lineup.PanelInit();
	}
	private	void	SL_ClosePanel()
	{
		NF_Collider.SetActive(false);
		StageLineup.gameObject.SetActive(false);
		HMO_HideHeroModel();
	}
	
	
	private		void	SL_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			SL_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			SL_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.7f, 0.7f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!StageLineup.InTween)
		{StageLineup.Begin(start, end, 0.2f, method);}
	}
	
	/// <summary>
	/// Unlike most panels, the end of the in tween starts the lineup script, so it runs only once
	/// the panel is fully shown.
	/// </summary>
	private	void	SL_TweenScaleInOutOver()
	{
		switch(SL_InOutType)
		{
		case UI_INOUT_TYPE.In:
			SL_Lineup.PanelStart();
			break;
		case UI_INOUT_TYPE.Out:
			SL_ClosePanel();
			break;
		}
	}
	
	
	private		void	SL_CloseResponse()
	{
		ExitStageLineupPanel();
	}
	
	
	
	private	void	SL_TweenScaleFunc()
	{ SL_TweenScaleInOutOver();}
	private	void	SL_UseItemFunc()
	{
		SL_Lineup.UseItem();
	}
	private	void	SL_PosBtnFunc( int pos)
	{
		SL_Lineup.SetSelectHero( pos);
	}
	private	void	SL_CloseBtnFunc()
	{ SL_CloseResponse();  }
	#endregion
	#region BoxAward
	/// <summary>
	/// Callers must fill the BOA_ field for this type before calling, because BOA_PanelInit reads
	/// it right away.
	/// </summary>
	private void EnterBoxAwardPanel(int type)
	{
		BOA_Type = type;
		BOA_OpenPanel();
		BOA_PanelInOut(true);
	}
	
	private void ExitBoxAwardPanel()
	{
		BOA_PanelInOut(false);
	}
	
	
	
	private	void	BOA_OpenPanel()
	{
		BoxAward.gameObject.SetActive(true);
		BOA_Collider.SetActive(true);
		BOA_PanelInit();
	}
	private	void	BOA_ClosePanel()
	{
		BoxAward.gameObject.SetActive(false);
		BOA_Collider.SetActive(false);
	}
	
	/// <summary>
	/// Plays the completion sound on each in tween. No running-tween check here, so each call
	/// starts a new tween.
	/// </summary>
	private		void	BOA_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			//Play Audio
			NGUITools.PlaySound( finisheQuestAudioClip);
			BOA_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			BOA_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.7f, 0.7f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		BoxAward.Begin(start, end, 0.25f, method);
	}
	
	
	
	
	/// <summary>
	/// Builds titled groups: 1 one group; 2 one per gold box then the completion reward as 3; 3 two
	/// groups 4 and 5; 4 six groups 7 to 12; 5 one group 13; 6 groups 3 and 14; 7 one group 15; 8
	/// one group 16. Then the first item is fetched and shown.
	/// </summary>
	private		void	BOA_PanelInit()
	{
		switch(BOA_Type)
		{
		case 1:
			BOA_RewardsList = new List<UI_REWARDS>();
			
			BOA_RewardsList.Add( new UI_REWARDS( 1, BOA_Reward));
			break;
		case 2:
			BOA_RewardsList = new List<UI_REWARDS>();
			
			for( int i = 0; i < BOA_StageReward.GoldBoxes.Count; ++i)
			{
				BOA_RewardsList.Add( new UI_REWARDS( 2, BOA_StageReward.GoldBoxes[i]));
			}
			BOA_RewardsList.Add( new UI_REWARDS( 3, BOA_StageReward.CompleteReward));
			break;
		case 3:
			BOA_RewardsList = new List<UI_REWARDS>();
			
			BOA_RewardsList.Add( new UI_REWARDS( 4, BOA_PvpReward.ContReward));
			BOA_RewardsList.Add( new UI_REWARDS( 5, BOA_PvpReward.DailyReward));
			break;
		case 4:
			BOA_RewardsList = new List<UI_REWARDS>();
			
			BOA_RewardsList.Add( new UI_REWARDS( 7, BOA_BossReward.AttackReward));
			BOA_RewardsList.Add( new UI_REWARDS( 8, BOA_BossReward.FindReward));
			BOA_RewardsList.Add( new UI_REWARDS( 9, BOA_BossReward.KillReward));
			BOA_RewardsList.Add( new UI_REWARDS( 10, BOA_BossReward.MvpReward));
			BOA_RewardsList.Add( new UI_REWARDS( 11, BOA_BossReward.Mvp2Reward));
			BOA_RewardsList.Add( new UI_REWARDS( 12, BOA_BossReward.Mvp3Reward));
			break;
		case 5:
			BOA_RewardsList = new List<UI_REWARDS>();
			
			BOA_RewardsList.Add( new UI_REWARDS( 13, BOA_ActivityReward));
			break;
		case 6:
			BOA_RewardsList = new List<UI_REWARDS>();
			
			BOA_RewardsList.Add( new UI_REWARDS( 3, BOA_EndlessReward.NormalCompleteReward));
			BOA_RewardsList.Add( new UI_REWARDS( 14, BOA_EndlessReward.FirstCompleteDifficulty));
			break;
		case 7:
			BOA_RewardsList = new List<UI_REWARDS>();
			
			BOA_RewardsList.Add( new UI_REWARDS( 15, BOA_HegemonyReward));
			break;
		case 8:
			BOA_RewardsList = new List<UI_REWARDS>();
			
			BOA_RewardsList.Add( new UI_REWARDS( 16, BOA_Reward));
			break;
		}
		
		BOA_Index = 0;
		BOA_SecondIndex = -1;
		
		int titleType;
		C_RewardItem rewardItem;
		BOA_GetRewardItem(out titleType, out rewardItem);
		BOA_SetRewardItem(titleType, rewardItem);
	}
	/// <summary>
	/// Example with groups of 2, 0 and 1 items: calls return group 0 items 0 and 1, then index 2
	/// moves on to group 1, which is empty, then group 2 item 0; the next call runs past the end
	/// and returns false with a null item.
	/// </summary>
	private		bool	BOA_GetRewardItem(out int titleType, out C_RewardItem rewardItem)
	{ 
		BOA_SecondIndex ++;
		
		while( BOA_Index < BOA_RewardsList.Count )
		{
			UI_REWARDS theRewards = BOA_RewardsList[BOA_Index];
			
			if( BOA_SecondIndex < theRewards.RewardList.Count)
			{
				titleType = theRewards.Type;
				rewardItem = theRewards.RewardList[BOA_SecondIndex];
				
				return true;
			}else
			{
				BOA_SecondIndex = 0;
				BOA_Index ++;
			}
		} 
		
		titleType = 0;
		rewardItem = null;
			
		return false; 
	}

	/// <summary>
	/// The title text id is 365 plus the title type for types 1 to 16, so 7 gives 372; anything
	/// else uses 382. Cards use the card layout, all other reward types the item layout.
	/// </summary>
	private	void	BOA_SetRewardItem( int titleType, C_RewardItem rewardItem)
	{
		string type = string.Empty;
		int TitleKey = 0;
		switch( titleType)
		{
		case 1:
			TitleKey = 366;
			break;
		case 2:
			TitleKey = 367;
			break;
		case 3:
			TitleKey = 368;
			break;
		case 4:
			TitleKey = 369;
			break;
		case 5:
			TitleKey = 370;
			break;
		case 6:
			TitleKey = 371;
			break;
		case 7:
			TitleKey = 372;
			break;
		case 8:
			TitleKey = 373;
			break;
		case 9:
			TitleKey = 374;
			break;
		case 10:
			TitleKey = 375;
			break;
		case 11:
			TitleKey = 376;
			break;
		case 12:
			TitleKey = 377;
			break;
		case 13:
			TitleKey = 378;
			break;
		case 14:
			TitleKey = 379;
			break;
		case 15:
			TitleKey = 380;
			break;
		case 16:
			TitleKey = 381;
			break;
		default:
			TitleKey = 382;
			break;
		}
		BOA_Title.text = ScriptConfig.GetText(TitleKey);
		
		string itemMessage = string.Empty;
		if(rewardItem.Type == REWARD_ITEM_TYPE.Card)
		{
			BOA_GeneralItem.SetGeneralItemToCardVersion( rewardItem.ID, rewardItem.Num);
		}else
		{
			BOA_GeneralItem.SetGeneralItemToItemVersion( rewardItem.Type, rewardItem.ID, rewardItem.Num);
		}
	}
	
	/// <summary>
	/// Each out tween finishes one item: if another remains it is shown and the panel bounces back
	/// in; after the last one the panel closes and StageManager is told, types 3 and 4 sharing a
	/// callback and type 5 reporting nothing.
	/// </summary>
	private	void	BOA_TweenScaleInOutOver()
	{
		switch(BOA_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			int titleType;
			C_RewardItem rewardItem;
			
			if(BOA_GetRewardItem(out titleType, out rewardItem))
			{
				BOA_SetRewardItem(titleType, rewardItem);
				BOA_PanelInOut(true);
			}else
			{
				BOA_ClosePanel();
				switch(BOA_Type)
				{
				case 1:
					StageManager.instance.N_ShowBoxRewardStateOver();
					break;
				case 2:
					StageManager.instance.N_ShowStageRewardStateOver();
					break;
				case 3:
					StageManager.instance.N_ShowBattleRewardStateOver();
					break;
				case 4:
					StageManager.instance.N_ShowBattleRewardStateOver();
					break;
				case 5:
					break;
				case 6:
					StageManager.instance.N_ShowEndlessCompleteRewardStateOver();
					break;
				case 7:
					StageManager.instance.F_ShowHegemonyRewardOver();
					break;
				case 8:
					StageManager.instance.F_ShowDailyRewardOver();
					break;
				}
			}
			break;
		}
	}
	
	/// <summary>
	/// While a tween runs, a press moves to the next item at once and starts an out tween; if no
	/// item is left, the press is ignored. When idle it just tweens out, and the end handler
	/// advances.
	/// </summary>
	private	void	BOA_CloseResponse()
	{
		if(BoxAward.InTween)
		{
			int titleType;
			C_RewardItem rewardItem;
			
			if(BOA_GetRewardItem(out titleType, out rewardItem))
			{
				BOA_SetRewardItem(titleType, rewardItem);
				BOA_PanelInOut(false);
			}
		}else
		{
			BOA_PanelInOut(false);
		}		
	}
	
	private	void	BOA_TweenScaleFunc()
	{ BOA_TweenScaleInOutOver();  }
	
	private	void	BOA_CloseBtnFunc()
	{ BOA_CloseResponse();  }
	
	#endregion
	#region TerminatorDetail
	/// <summary>
	/// Reached through the function state machine; TD_PvpResult must be set first, as
	/// DisposeScenePvpShow does.
	/// </summary>
	private	void	EnterTerminatorDetailPanel()
	{
		SF_Collider.SetActive(true);
		TD_OpenPanel();
		TD_PanelInOut(true);
	}
	private	void	ExitTerminatorDetailPanel()
	{
		TD_PanelInOut(false);
	}
	
	private	void	TD_OpenPanel()
	{
		TerminatorDetail.gameObject.SetActive(true);
		TD_PanelInit();
	}
	private	void	TD_ClosePanel()
	{
		SF_Collider.SetActive(false);
		TerminatorDetail.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// The title fills text id 383 with ContNum; icon and border come from the HeroConfig entry for
	/// the opponent's icon, which must exist or the lookup throws.
	/// </summary>
	private		void	TD_PanelInit()
	{
		TD_Title.text = ScriptConfig.GetText( 383, TD_PvpResult.ContNum);
		TD_Name.text = TD_PvpResult.OpponentPlayerName;
		TD_Level.text = TD_PvpResult.OpponentPlayerLevel.ToString();
		HeroConfig.HERO hero = HeroConfig.HeroDict[TD_PvpResult.OpponentPlayerIcon];
		TD_HeroBorder.spriteName = DataProcessing.GetCardBorderName(hero);
		TD_HeroIcon.spriteName = hero.Icon;
	}
	
	private		void	TD_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			TD_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			TD_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.7f, 0.7f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!TerminatorDetail.InTween)
		{TerminatorDetail.Begin(start, end, 0.15f, method);}
	}
	
	/// <summary>
	/// Out only deactivates the panel and its blocker.
	/// </summary>
	private	void	TD_TweenInOutOver()
	{
		switch(TD_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			TD_ClosePanel();
			break;
		}
	}
	
	/// <summary>
	/// Already friends: a notice whose confirm closes the panel. Otherwise the request is sent, and
	/// the answer comes back through Handle_Social_Friend_Send_Req while the state is still
	/// TerminatorDetailState.
	/// </summary>
	private	void	TD_AddFriendResponse()
	{
		bool isMyFriend = GameData.instance.IsMyFriend(TD_PvpResult.OpponentPlayerId);
		
		if(isMyFriend)
		{
			EnterNoticeConfirmPanel( ScriptConfig.GetText( 384), TD_CancelResponse);
		}else
		{
			EnterWaitServerPanel();
			NetSender.instance.SEND_SOCIAL_FRIEND_SEND_REQ(TD_PvpResult.OpponentPlayerId);
		}
	}
	private	void	TD_CancelResponse()
	{
		EnterFuncUIPanel(UI_FUNC_STATE.MainState);
	}
	
	private	void	TD_Server_Social_Friend_Send_Req( FRIEND_REQUEST_RESULT_TYPE resultType)
	{
		ExitWaitServerPanel();
		string message = DataProcessing.ConvertFriendRequestResultType(resultType);
		EnterNoticeConfirmPanel( message, TD_CancelResponse);
	}
	
	private	void	TD_TweenScaleFunc()
	{ TD_TweenInOutOver(); }
	private	void	TD_AddFriendBtnFunc()
	{ TD_AddFriendResponse(); }
	private	void	TD_CancelBtnFunc()
	{ TD_CancelResponse();}
	#endregion
	#region EncounterPlayer
	/// <summary>
	/// Reached through the function state machine; EP_PlayerInfo must be set first, as
	/// DisposeScenePlayerInfo does.
	/// </summary>
	private	void	EnterEncounterPlayerPanel()
	{
		SF_Collider.SetActive(true);
		EP_OpenPanel();
		EP_PanelInOut(true);
	}
	private	void	ExitEncounterPlayerPanel()
	{
		EP_PanelInOut(false);
	}
	
	private	void	EP_OpenPanel()
	{
		EncounterPlayer.gameObject.SetActive(true);
		EP_PanelInit();
	}
	private	void	EP_ClosePanel()
	{
		SF_Collider.SetActive(false);
		EncounterPlayer.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// HelpType 1 uses text id 385 and any other value 386, both filled with HelpValue.
	/// </summary>
	private		void	EP_PanelInit()
	{
		if(EP_PlayerInfo.HelpType == 1)
		{
			EP_Harvest.text = ScriptConfig.GetText( 385, EP_PlayerInfo.HelpValue);
		}else
		{
			EP_Harvest.text = ScriptConfig.GetText( 386, EP_PlayerInfo.HelpValue);
		}
		
		
		EP_Name.text = EP_PlayerInfo.PlayerName;
		EP_Level.text = EP_PlayerInfo.PlayerLevel.ToString();
		HeroConfig.HERO hero = HeroConfig.HeroDict[EP_PlayerInfo.PlayerIcon];
		EP_HeroBorder.spriteName = DataProcessing.GetCardBorderName(hero);
		EP_HeroIcon.spriteName = hero.Icon;
	}
	
	private		void	EP_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			EP_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			EP_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.7f, 0.7f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!EncounterPlayer.InTween)
		{EncounterPlayer.Begin(start, end, 0.15f, method);}
	}
	
	/// <summary>
	/// Out closes and tells StageManager the player encounter display is over.
	/// </summary>
	private	void	EP_TweenInOutOver()
	{
		switch(EP_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			EP_ClosePanel();
			StageManager.instance.N_ShowEncounterPlayerStateOver();
			break;
		}
	}
	
	/// <summary>
	/// Same friend flow as the terminator panel, keyed by the encountered player's ID.
	/// </summary>
	private	void	EP_AddFriendResponse()
	{
		bool isMyFriend = GameData.instance.IsMyFriend(EP_PlayerInfo.PlayerID);
		
		if(isMyFriend)
		{
			EnterNoticeConfirmPanel( ScriptConfig.GetText( 384), EP_CancelResponse);
		}else
		{
			EnterWaitServerPanel();
			NetSender.instance.SEND_SOCIAL_FRIEND_SEND_REQ(EP_PlayerInfo.PlayerID);
		}
	}
	private	void	EP_CancelResponse()
	{
		EnterFuncUIPanel(UI_FUNC_STATE.MainState);
	}
	
	private	void	EP_Server_Social_Friend_Send_Req( FRIEND_REQUEST_RESULT_TYPE resultType)
	{
		ExitWaitServerPanel();
		string message = DataProcessing.ConvertFriendRequestResultType(resultType);
		EnterNoticeConfirmPanel( message, EP_CancelResponse);
	}
	
	private	void	EP_TweenScaleFunc()
	{ EP_TweenInOutOver(); }
	private	void	EP_AddFriendBtnFunc()
	{ EP_AddFriendResponse(); }
	private	void	EP_CancelBtnFunc()
	{ EP_CancelResponse();}	
	#endregion
	
	/// <summary>
	/// HeroView looks the card up by instance ID to pass its item ID and awake count; the
	/// illustrated and card-drawn views pass HD_ID as an item ID with no awakening. Other reasons
	/// do nothing.
	/// </summary>
	public	void	HD_SkillResponse(int index)
	{
		if(HD_OpenReason == UIMain.HD_OPEN_REASON.HeroView)
		{
			C_Card card = UIMain.instance.GetCardByInstanceID(HD_ID);
			EnterSkillTipHero(card.ItemID,index,card.AwakeTime);
		}else if(HD_OpenReason == UIMain.HD_OPEN_REASON.HeroIllustrated)
		{
			EnterSkillTipHero(HD_ID,index);
		}else if(HD_OpenReason == UIMain.HD_OPEN_REASON.HeroInCardDrawed)
		{
			EnterSkillTipHero(HD_ID,index);
		}
		
	}
	
	private	void	EnterSkillTipHero(int	itemID, int index)
	{ EnterSkillTipHero(itemID, index, 0); }
	/// <summary>
	/// Index 1 shows the active skill for the awake count; 2 and 3 the race and career passives
	/// joined; 4 the title; 5 the element; other indexes leave the labels as they were. Then the
	/// background, title and separator lines are sized from the measured description.
	/// </summary>
	private	void	EnterSkillTipHero(int	itemID, int index, int awakeTimes)
	{
		
		SkillTip_Hero.SetActive(true);
		M_STH_PanelScript panel = SkillTip_Hero.GetComponent<M_STH_PanelScript>();
				
		HeroConfig.HERO target = HeroConfig.HeroDict[itemID];
		
		List<Vector2> heightInfos = new List<Vector2>();
		
		//新增加种族职业统一描述文本
		if( index == 1)
		{
			int activeSkill = DataProcessing.GetHeroActiveSkill( target, awakeTimes);
			SkillConfig.SKILL skill = SkillConfig.SkillDict[activeSkill];
			panel.STH_SkillLabel.text = ScriptConfig.ScriptDict[146].Description + skill.Name;
			heightInfos = ParseDescription(panel.STH_DescLabel, skill.Description);
			panel.STH_DescLabel.text = skill.Description.Replace("<_>", "\r\n");
		}else if(index == 2 || index == 3)
		{
			PassiveConfig.PASSIVE_DESC race = PassiveConfig.PassiveDescDict[target.Race];
			PassiveConfig.PASSIVE_DESC career = PassiveConfig.PassiveDescDict[target.Career];
			string content = race.Description + "\n" + career.Description;
			panel.STH_SkillLabel.text = race.Name + " · " + career.Name;
			heightInfos = ParseDescription(panel.STH_DescLabel, content);
			panel.STH_DescLabel.text = content.Replace("<_>", "\r\n");	
		}else if(index == 4)
		{
			PassiveConfig.PASSIVE_DESC title = PassiveConfig.PassiveDescDict[target.Title];
			panel.STH_SkillLabel.text = ScriptConfig.ScriptDict[149].Description + title.Name;
			heightInfos = ParseDescription(panel.STH_DescLabel, title.Description);
			panel.STH_DescLabel.text = title.Description.Replace("<_>", "\r\n");
		}else if(index == 5)
		{
			PassiveConfig.PASSIVE_DESC element = PassiveConfig.PassiveDescDict[(int)target.Element];
			panel.STH_SkillLabel.text = ScriptConfig.ScriptDict[150].Description + element.Name;
			heightInfos = ParseDescription(panel.STH_DescLabel, element.Description);
			panel.STH_DescLabel.text = element.Description.Replace("<_>", "\r\n");
		}
		
		Vector2 desSize = panel.STH_DescLabel.relativeSize;
		// relativeSize is in label units; multiplying by localScale gives UI units. Example:
		// relative height 3 at scale 20 gives 60, so the background is 180 tall and the title sits
		// at y 30.
		desSize = new Vector2(desSize.x * panel.STH_DescLabel.transform.localScale.x, desSize.y * panel.STH_DescLabel.transform.localScale.y);
		
		panel.STH_Bg.gameObject.transform.localScale = new Vector3(620, desSize.y + 120, 1);
		panel.STH_SkillLabel.transform.localPosition = new Vector3(0, desSize.y / 2, 0);
		panel.STH_DescLabel.transform.localPosition = new Vector3(-250, -35, -2);
		panel.CreateLineAt(heightInfos, desSize);
	}
	
	/// <summary>
	/// Measures the label after each marked line so separator lines can be drawn there. Example:
	/// "A&lt;_&gt;B&lt;_&gt;C" becomes "A&lt;_&gt;\r\nB&lt;_&gt;\r\nC", splits into "A", "\r\nB",
	/// "\r\nC", and sizes are taken for "A" and "A\r\nB", matching how the caller later displays
	/// the text with markers replaced by line breaks.
	/// </summary>
	private	List<Vector2>		ParseDescription(UILabel targetUILabel, string description)
	{
		List<Vector2> heightInfos = new List<Vector2>();
		
		description = description.Replace("<_>", "<_>\r\n");
		
		string[] tempStrs = {"<_>"};
		string[] strs = description.Split(tempStrs, StringSplitOptions.None);
		string tempDes = string.Empty;
		Vector2 scale = new Vector2(targetUILabel.transform.localScale.x, targetUILabel.transform.localScale.y);
		// The last piece is skipped because a line goes after each marker, not after the end of
		// the text.
		for(int i = 0; i < strs.Length - 1; ++i)
		{
			tempDes += strs[i];
			targetUILabel.text = tempDes;
			Vector2 heightInfo = new Vector2(targetUILabel.relativeSize.x * scale.x, targetUILabel.relativeSize.y * scale.y);
			heightInfos.Add(heightInfo);
		}
		
		return heightInfos;
	}
	
	public	void	ExitSkillTipHero()
	{
		SkillTip_Hero.SetActive(false);
	}
	
	
	//---------------Optimized Function------------------
	public	void	DisposeSceneWoodReward(C_Reward reward)
	{
		// The Dispose* methods are StageManager's entry points: each stores its data in the field
		// the matching panel reads, then opens that panel or plays a banner.
		BOA_Reward = reward;
		EnterBoxAwardPanel(1);
	}
	
	public	void	DisposeScenePvpReward(C_PvPReward reward)
	{
		BOA_PvpReward = reward;
		EnterBoxAwardPanel(3);
	}
	
	
	public	void	DisposeSceneBossReward(C_BossReward bossReward)
	{
		BOA_BossReward = bossReward;
		EnterBoxAwardPanel(4);
	}
	
	public	void	DisposeActivityReward(C_Reward reward)
	{
		BOA_ActivityReward = reward;
		EnterBoxAwardPanel(5);
	}

	public	void	DisposeHegemonyReward(C_Reward reward)
	{
		BOA_HegemonyReward = reward;
		EnterBoxAwardPanel(7);
	}
	
	public	void	DisposeDailyReward(C_Reward reward)
	{
		BOA_Reward = reward;
		EnterBoxAwardPanel(8);
	}
	
	/// <summary>
	/// The level-up info is stored now but read only when the panel opens, after the 1.5 s banner
	/// and a further 0.7 s.
	/// </summary>
	public	void	DisposeSceneMasterLevelUp(C_MasterLevelUp levelUp)
	{
		ML_LevelUpInfo = levelUp;
		SE_DisposeSceneEvent(1);
	}
	
	public	void	DisposeSceneSurpriseBoss()	
	{
		SE_DisposeSceneEvent(4);
	}
	
	
	public	void	DisposeScenePlayerInfo(C_StageBlockPlayer player)
	{
		EP_PlayerInfo = player;
		EnterFuncUIPanel(UI_FUNC_STATE.EncounterPlayerState);
	}
	
	public	void	DisposeScenePvpInfo()
	{
		SE_DisposeSceneEvent(2);
	}
	
	/// <summary>
	/// The boss is stored for the detail panel that opens when the banner ends.
	/// </summary>
	public	void	DiposeSceneBossInfo(C_Boss boss)
	{
		BD_Boss = boss;
		SE_DisposeSceneEvent(3); 
	}
	
	public	void	DiposeSceneClear()
	{
		SE_DisposeSceneEvent(6); 
	}
	
	public	void	DisposeTreasureLevelUp()
	{
		SE_DisposeSceneEvent(7);
	}
	
	public	void	DisposeSceneStageReward(C_StageComplete reward)
	{
		BOA_StageReward = reward;
		EnterBoxAwardPanel(2);
	}
	
	public	void	DisposeEndlessStageReward(C_EndlessCompleteStageReward reward)
	{
		BOA_EndlessReward = reward;
		EnterBoxAwardPanel(6);
	}
	
	public	void	DisposeRaidPvpStatistic(C_RaidpvpScoreStatistic statistic)
	{
		EnterPvpScorePanel(statistic);
	}
	public	void	DisposeRaidBossStatistic(C_RaidbossScoreStatistic statistic)
	{
		EnterBossScorePanel(statistic);
	}
	public	void	DisposeEndlessStatistic(int type, C_EndlessScoreStatistic statistic)
	{
		EnterEndlessScorePanel(type, statistic);
	}
	
	public	void	DisposeTreasureStatistic(C_TreasureScoreStatistic statistic)
	{
		EnterTresureScorePanel(statistic);
	}
	
	public	void	DisposeHegemonyStatistic(C_HegemonyScoreStatistic statistic)
	{
		EnterHegemonyScorePanel(statistic);
	}
	
	public	void	DisposePveFialDetailShow()
	{
		EnterFailDetailPanel();
	}
	
	/// <summary>
	/// Winner 0 reopens the pvp panel only if GameData still has a pvp target with InstanceID above
	/// 0; otherwise nothing opens. Any other winner shows the terminator detail with this result.
	/// </summary>
	public	void	DisposeScenePvpShow(C_PvPAttackCompleteResult pvpAttackResult)
	{
		if(pvpAttackResult.Winner == 0)
		{
			C_PvPBrief pvpInfo = GameData.instance.GetPvpInfo();
			
			//条件
			if( pvpInfo.InstanceID > 0)
			{
				EnterFuncUIPanel(UI_FUNC_STATE.PvpFightState);
			}
		}else
		{
			TD_PvpResult = pvpAttackResult;
			EnterFuncUIPanel(UI_FUNC_STATE.TerminatorDetailState);
		}
	}
	
	/// <summary>
	/// With no evolved boss (InstanceID -1), the attacked boss is looked up as the player's own
	/// boss or in the boss list; if found with HP left its detail reopens, otherwise the list
	/// reopens only when the detail came from the list. An evolved boss is stored and banner 5
	/// opens its detail.
	/// </summary>
	public	void	DisposeSceneBossShow(C_BossAttackResult bossAttackResult)
	{
		if( bossAttackResult.EvolutionBoss.InstanceID == -1)
		{
			bool isExit = true;
			
			C_Boss theBoss = null;
			int bossID = bossAttackResult.BossInstID;
			C_BossListDetail bossListDetail = GameData.instance.BossListDetail;
			if(bossListDetail.MyBoss.InstanceID == bossID)
			{
				theBoss = bossListDetail.MyBoss;
			}else
			{
				for(int i = 0; i < bossListDetail.BossList.Count; ++i)
				{
					C_Boss boss = bossListDetail.BossList[i];
					if(boss.InstanceID == bossID)
					{
						theBoss = boss; 
						break;
					}
				}
			}
			// A boss missing from both lists counts as gone, the same as one with 0 HP.
			if(theBoss != null)
			{
				if(theBoss.CurHP > 0)
				{
					isExit = false;
				}
			}
			
			if(isExit)
			{
				if(BD_OpenType == 1)
				{
					EnterFuncUIPanel(UI_FUNC_STATE.BossFightState);
				}
			}else
			{
				BD_Boss = theBoss;
				EnterFuncUIPanel(UI_FUNC_STATE.BossDetailState);
			}
			
		}else
		{
			BD_Boss = bossAttackResult.EvolutionBoss;
			
			SE_DisposeSceneEvent(5);
		}
	}
	
	/// <summary>
	/// After a reward is collected from the list route, the list is brought back; the direct route
	/// does nothing here.
	/// </summary>
	public	void	DisposeBossRewardFinish()
	{
		if(BD_OpenReason == BD_OPEN_REASON.BossFight)
		{
			BF_Step = BF_STEP.AllBoss_Step;
			ExitBossDetailPanel();
		}
	}
	
	#region MasterLevelUp
	/// <summary>
	/// Asks StageManager to play the level-up, then opens the panel 0.7 s later so the two do not
	/// overlap.
	/// </summary>
	private	void	ML_ShowMasterLevel()
	{
		StageManager.instance.UIIS_MasterLevelUp();
		StartCoroutine(ML_WaitMasterLevel());
	}
	
	private	IEnumerator	ML_WaitMasterLevel()
	{
		yield return new WaitForSeconds(0.7f);
		EnterMasterLevelPanel();
	}
	
		
	private	void	EnterMasterLevelPanel()
	{
		ML_OpenPanel();
		ML_PanelInOut(true);
	}
	private	void	ExitMasterLevelPanel()
	{
		ML_PanelInOut(false);
	}
	
	private		void	ML_OpenPanel()
	{
		MasterLevelUp.gameObject.SetActive(true);
		ML_Collider.SetActive(true);
		ML_PanelInit();
	}
	private	void	ML_ClosePanel()
	{
		MasterLevelUp.gameObject.SetActive(false);
		ML_Collider.SetActive(false);
		
		HMO_HideHeroModel();
	}
	
	private		void	ML_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			ML_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			ML_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.7f, 0.7f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!MasterLevelUp.InTween)
		{MasterLevelUp.Begin(start, end, 0.2f, method);}
	}
	
	private		void	ML_PanelInit()
	{
		ML_LevelUp.Enter(GameData.instance.PlayerInfo, ML_LevelUpInfo);
	}
	
	/// <summary>
	/// In starts the level-up script's show; Out closes the panel and hero model and reports to
	/// StageManager.
	/// </summary>
	private	void	ML_TweenScaleInOutOver()
	{
		switch(ML_InOutType)
		{
		case UI_INOUT_TYPE.In:
			
			ML_LevelUp.Show();
			break;
		case UI_INOUT_TYPE.Out:
			ML_ClosePanel();
			//CallBack
			StageManager.instance.N_ShowLevelUpStateOver();
			break;
		}
	}
	
	/// <summary>
	/// Clicks on the blocker are passed to the level-up script, which decides what a click does.
	/// </summary>
	private	void	ML_ColliderResponse()
	{ ML_LevelUp.Click(); }
	private	void	ML_CloseResponse()
	{ ML_PanelInOut(false);  }
	
	private	void	ML_TweenScaleFunc()
	{ ML_TweenScaleInOutOver(); }
	private	void	ML_ColliderBtnFunc()
	{ ML_ColliderResponse();}
	private	void		ML_CloseBtnFunc()
	{ ML_CloseResponse();  }
	#endregion
	#region FightPart
	private void FightPart_ComponentInit()
	{
		FightMainPanel_ComponentInit();
	}
	
	private	void	FightPanelInit()
	{
		FightMainPanelInit();
	}
	
	private	void	FightMainPanel_ComponentInit()
	{
		FightMain_Left.transform.localPosition = new Vector3(GameSysInfo.ScreenLTPos.x, 0, 0);
		FightMain_Right.transform.localPosition = new Vector3(GameSysInfo.ScreenRTPos.x, 0, 0);
		
		// Integer half of the screen world width. Example: 1280 gives 640 for the bar scale and
		// 535 for the icon track.
		int atpContaint = GameSysInfo.ScreenWorldWidth / 2;
		
		BattleAtpBg.transform.localScale = new Vector3(atpContaint, 44, 0);
		
		mAtpLength = atpContaint - 105;
	}
	
	private	void	FightMainPanelInit()
	{
		FM_BattleShowInit();
		
		BA_HeroATPInit();
	}
	//-----------------CampAHeroList--------------------
	private	void	BA_HeroATPInit()
	{
		// Rebuilds the ATP icons for each battle: one prefab per hero under a new parent, keyed by
		// Set. A repeated Set within one camp throws from Dictionary.Add, and each card's item ID
		// and star must be in HeroConfig.
		BA_CampAAtpDict = new Dictionary<int, GameObject>();
		BA_CampBAtpDict = new Dictionary<int, GameObject>();
		
		BA_Parent = new GameObject("ATP_CampA");
		BA_Parent.transform.parent = BattleATP.transform;
		BA_Parent.layer = BattleATP.layer;
		BA_Parent.transform.localPosition = new Vector3(53, -80, -2);
		
		// Grows by 3 per icon across both camps, so camp B continues where camp A stopped: three A
		// heroes get 0, 3 and 6, and the first B hero 9.
		int zajin = 0;
		for(int i = 0; i < BA_CampAHeroList.Count; ++i)
		{
			F_HERO_DATA heroData = BA_CampAHeroList[i];
			
			HeroConfig.HERO hero = HeroConfig.HeroDict[heroData.Card.ItemID];
			HeroConfig.HERO_STAR heroStar = HeroConfig.HeroStarDict[hero.Star];
			string headName = hero.Icon;
			
			GameObject campAObj = HelperTools.NewUI("ATP_CampA");
			campAObj.transform.parent = BA_Parent.transform;
			campAObj.transform.localPosition = Vector3.zero;
			S_BA_ATPHeroScript campAScript = campAObj.GetComponent<S_BA_ATPHeroScript>();
			campAScript.Init(headName,zajin);
			zajin += 3;
			BA_CampAAtpDict.Add(heroData.Set, campAObj); 
		}
		
		
		for(int i = 0; i < BA_CampBHeroList.Count; ++i)
		{
			F_HERO_DATA heroData = BA_CampBHeroList[i];
			
			HeroConfig.HERO hero = HeroConfig.HeroDict[heroData.Card.ItemID];
			HeroConfig.HERO_STAR heroStar = HeroConfig.HeroStarDict[hero.Star];
			string headName = hero.Icon;
			
			GameObject campBObj = HelperTools.NewUI("ATP_CampB");
			campBObj.transform.parent = BA_Parent.transform;
			campBObj.transform.localPosition = Vector3.zero;
			S_BA_ATPHeroScript campBScript = campBObj.GetComponent<S_BA_ATPHeroScript>();
			campBScript.Init(headName, zajin);
			zajin += 3;
			BA_CampBAtpDict.Add(heroData.Set, campBObj); 
		}
	}
	
	/// <summary>
	/// Moves each icon along x in proportion to its Pos: x = Pos * mAtpLength / mMaxAtpLength, so
	/// Pos 50 of 100 on a 535 track gives 267.5. An unknown Set throws KeyNotFoundException.
	/// </summary>
	private	void	BA_HeroATPReflash(List<SHOW_UI_ATP_DATA> ailist)
	{
		for(int i = 0; i < ailist.Count; ++i)
		{
			SHOW_UI_ATP_DATA aiData = ailist[i];
			GameObject curObj = null;
			switch(aiData.Camp)
			{
			case BATTLE_CAMP.Camp_A:
				curObj = BA_CampAAtpDict[aiData.Set];
				break;
			case BATTLE_CAMP.Camp_B:
				curObj = BA_CampBAtpDict[aiData.Set];
				break;
			}
			
			curObj.transform.localPosition = new Vector3(aiData.Pos * mAtpLength / mMaxAtpLength, 0, 0);
		}
	}
	
	//-------------------------------SkipBattle---------------------
	private	void	MF_SkipBattleInit()
	{
		// The same condition is checked again on each button press.
		bool isShow = false;
		if( mBattleType == BATTLE_TYPE.PVE_Type && mStageData.StageType == ACTIVITY_TYPE.Null)
		{
			isShow = true;
		}
		
		SkipBattle.SetActive(isShow);
	}	
	
	/// <summary>
	/// On a plain PVE stage, a stage found in SmallStageExploreNum with a count above 0 toggles
	/// auto battle; with a count of 0 nothing happens; a stage not found shows a tip instead.
	/// </summary>
	public	void	MF_SkipBattleBtnFunc()
	{
		if( mBattleType == BATTLE_TYPE.PVE_Type && mStageData.StageType == ACTIVITY_TYPE.Null)
		{
			if(mPlayerInfo.Stages.SmallStageExploreNum.ContainsKey(mStageData.StageID))
			{
				if(mPlayerInfo.Stages.SmallStageExploreNum[mStageData.StageID] > 0)
				{
					BattleManager.instance.CHANGE_BATTLE_AUTO();
					
				}
			}
			else
			{
				// Example: last tip at 10000 ms, press at 11500 ms: 1500, no tip; press at 12100
				// ms: 2100, the tip shows and the clock resets to 12100.
				if((GameTimeManager.instance.Local_MS - skipTipsTime) > 2000)
				{
					skipTipsTime = GameTimeManager.instance.Local_MS;
					
					S_FM_SkillTipsScript st = FM_GetSkillTips();
			
					st.ShowTips( ScriptConfig.GetText(546));
	
					// The tip is placed 350 units left of the right screen edge, at y 335.
					st.transform.localPosition = new Vector3(GameSysInfo.ScreenRTPos.x - 350, 335, 0);
				}
			}
		}
	}	
	
	
	//---------------------BattleTips-------------------
	private	void	BT_DisposeHeroAddition(int set, BATTLE_CAMP camp, int type, int pct)
	{
		// A new tip object each time, not pooled, placed 30 units above the hero's blood bar; the
		// bar must already be registered for that camp and set.
		GameObject obj = HelperTools.NewUI("BT_AdditionTips");
		obj.transform.parent = FM_ShowParent.transform;
		S_BT_AdditionTipsScript about = obj.GetComponent<S_BT_AdditionTipsScript>();
		
		Vector3 PosOffset = new Vector3(0, 30, 0);
		S_FM_HeroBloodScript hb = (camp == BATTLE_CAMP.Camp_A)?BB_CampABloodDict[set]:BB_CampBBloodDict[set];
		obj.transform.localPosition = hb.transform.localPosition + PosOffset;
		about.Init(type,pct);
	}
	
	
	//----------------------BattleEvent-------------------
	private	void	BE_DisposeBattleStart()
	{
		BE_DisposeBattleEvent( 1);
	}
	
	/// <summary>
	/// Same banner pattern as scene events, on the fight layer, for battle start (1), hero level-up
	/// (2) and capture (3).
	/// </summary>
	private	void	BE_DisposeBattleEvent(int type)
	{
		BE_EventType = type;
		switch(type)
		{
		case 1:
			BE_ShowGo = BE_BattleStart;
			break;
		case 2:
			BE_ShowGo = BE_LevelUp;
			break;
		case 3:
			BE_ShowGo = BE_Capture;
			break;
		}
		BE_ShowGo.SetActive(true);
		BE_Left.gameObject.SetActive(true);
		BE_Right.gameObject.SetActive(true);
		BE_Collider.SetActive(true);
		BE_Left.Play();
		BE_Right.Play();
		StartCoroutine(BE_WaitEventOver(type));
	}

	/// <summary>
	/// After 1.5 s: 1 starts the battle in StageManager, 2 opens hero level-up, 3 opens hero
	/// recruit.
	/// </summary>
	private	IEnumerator	BE_WaitEventOver(int type)
	{
		//Waiting
		yield return new WaitForSeconds(1.5f);
		
		BE_ShowGo.SetActive(false);
		BE_Left.gameObject.SetActive(false);
		BE_Right.gameObject.SetActive(false);
		BE_Collider.SetActive(false);
		//Call Back
		switch(type)
		{
		case 1:
			//Into Battle
			StageManager.instance.UIIS_StartBattle();
			break;
		case 2:
			EnterHeroLevelPanel();
			break;
		case 3:
			EnterHeroRecruitPanel();
			break;
		}
	}
	
	//------------------BattleShow-----------
	private		void	FM_BattleShowInit()
	{
		// Builds a fresh show parent, blood dictionaries and popup pools for this battle;
		// BattleManager's blood requests and hurt events rely on them.
		FM_ShowParent = new GameObject("FM_ShowParent");
		FM_ShowParent.transform.parent = FightMain_Center.transform;
		FM_ShowParent.layer = FightMain_Center.layer;
		FM_ShowParent.transform.localPosition = Vector3.zero;		
		
		BB_CampABloodDict = new Dictionary<int, S_FM_HeroBloodScript>();
		BB_CampBBloodDict = new Dictionary<int, S_FM_HeroBloodScript>();

		FM_AffectValueQueue = new Queue<S_FM_AffectValueScript>();
		FM_ShowTipsQueue = new Queue<S_FM_ShowTipsScript>();
		FM_SkillTipsQueue = new Queue<S_FM_SkillTipsScript>(); 
		
		MF_SkipBattleInit();
		
		// Boss battles show the shared boss bar; other battles hide it and create the target
		// selection marker using the main and NGUI cameras.
		if(mBattleType == BATTLE_TYPE.BOSS_Type)
		{
			BossHp.gameObject.SetActive(true);
		}
		else
		{
			BossHp.gameObject.SetActive(false);
			{
				GameObject obj = HelperTools.NewSceneObj("SelectTarget");
				FM_SelectTarget = obj.GetComponent<S_FM_SelectTargetScript>();
				FM_SelectTarget.Init(Camera.main, NGUICamera);
			}
		}
	}	
	
	
	//------------------BloodShow--------------
	private		S_FM_HeroBloodScript	BB_GetHeroBlood(int set, BATTLE_CAMP camp)
	{
		// Creates and registers a bar for the camp and set; it must be requested through
		// FM_GetHeroBlood before any data for that set arrives.
		GameObject heroBlood  = HelperTools.NewUI("FM_HeroBlood");
		heroBlood.transform.parent = FM_ShowParent.transform;
		S_FM_HeroBloodScript FMHB_script = heroBlood.GetComponent<S_FM_HeroBloodScript>();
		if(camp == BATTLE_CAMP.Camp_A)
		{
			BB_CampABloodDict.Add(set, FMHB_script);
		}else
		{
			BB_CampBBloodDict.Add(set, FMHB_script);
		}
		return FMHB_script;
	}
	
	/// <summary>
	/// Registers the shared BossHp under the given set, so boss sets get no bar of their own.
	/// </summary>
	private		S_FM_HeroBloodScript	BB_GetBossBlood(int set, BATTLE_CAMP camp)
	{
		if(camp == BATTLE_CAMP.Camp_A)
		{
			BB_CampABloodDict.Add(set, BossHp);
		}else
		{
			BB_CampBBloodDict.Add(set, BossHp);
		}
		return BossHp;
	}
	
	private		void	BB_DisposeHeroInitData(SHOW_UI_HERO_INIT_DATA data)
	{
		S_FM_HeroBloodScript curHeroBlood = (data.Camp == BATTLE_CAMP.Camp_A)?BB_CampABloodDict[data.Set]:BB_CampBBloodDict[data.Set];
		curHeroBlood.SetBlood(data.Hp, data.FullHp);
		curHeroBlood.SetEnergyThreshold(data.EnergyThreshold);
		curHeroBlood.SetEnergy(data.Energy);

	}
	private		void	BB_DisposeHeroBloodData(int set, BATTLE_CAMP camp, long hp, long fullHp)
	{
		S_FM_HeroBloodScript curHeroBlood = (camp == BATTLE_CAMP.Camp_A)?BB_CampABloodDict[set]:BB_CampBBloodDict[set];
		curHeroBlood.SetBlood(hp, fullHp);
	}
	
	private		void	BB_DisposeHeroEnergyData(int set, BATTLE_CAMP camp, int energy)
	{
		S_FM_HeroBloodScript curHeroBlood = (camp == BATTLE_CAMP.Camp_A)?BB_CampABloodDict[set]:BB_CampBBloodDict[set];
		curHeroBlood.SetEnergy(energy);
	}
	
	//-------------------Hurt------------------
	private		void	FM_DisposeHeroHurtData(SHOW_UI_HURT_INFO hurtInfo, GameObject fix)
	{
		// Places a damage number and status tips at the hero's position, drawing each popup from
		// its pool.
		GameObject obj = null;
		
		Vector3 pos = Vector3.zero;
		Vector3 offset = Vector3.zero;
		
		// With no fix object the position is the hero's blood bar; otherwise fix is projected by
		// the main camera to screen and back through NGUICamera at depth 150.
		if(fix == null)
		{
			S_FM_HeroBloodScript hb = (hurtInfo.Camp == BATTLE_CAMP.Camp_A)?BB_CampABloodDict[hurtInfo.Set]:BB_CampBBloodDict[hurtInfo.Set];
			pos = hb.transform.position;
		}else
		{
			Vector3 worldPos = Camera.main.WorldToScreenPoint(fix.transform.position);
			worldPos.z = 150;
			pos = NGUICamera.ScreenToWorldPoint(worldPos);
		}
		
		
		// ShowTips 3 shows the value with its flag true, 4 and 8 show no value, every other code
		// shows it with the flag false; offsets scatter popups up to 70 units sideways and -10 to
		// 60 up.
		if(hurtInfo.ShowTips == 3)
		{
			//Hurt
			S_FM_AffectValueScript av = FM_GetAffectValue();
			av.ShowAffectInfo(hurtInfo.IsSkill, hurtInfo.AffectValue, true, hurtInfo.HitProperty, hurtInfo.PropertyX);
			
			offset = new Vector3(UnityEngine.Random.Range(-70, 70), UnityEngine.Random.Range(-10, 60), -1);
			av.transform.position = pos + offset; 
		}else if(hurtInfo.ShowTips == 4 || hurtInfo.ShowTips == 8)
		{
			//No Special
		}else
		{
			//Hurt
			S_FM_AffectValueScript av = FM_GetAffectValue();
			av.ShowAffectInfo(hurtInfo.IsSkill, hurtInfo.AffectValue, false, hurtInfo.HitProperty, hurtInfo.PropertyX);
			
			offset = new Vector3(UnityEngine.Random.Range(-70, 70), UnityEngine.Random.Range(-10, 60), -1);
			av.transform.position = pos + offset; 
		}
		
		// Codes 4 and 8, and 5 to 7, each add one tips popup for the code; other codes add none.
		switch(hurtInfo.ShowTips)
		{
		case 4:
		case 8:
			//Tips
			S_FM_ShowTipsScript st1 = FM_GetShowTips();
			st1.ShowTipsInfo(hurtInfo.IsSkill, hurtInfo.ShowTips);
			
			offset = new Vector3(UnityEngine.Random.Range(-50, 50), UnityEngine.Random.Range(0, 50), -1);
			st1.transform.position = pos + offset;
			break;
		case 5:
		case 6:
		case 7:
			//Tips
			S_FM_ShowTipsScript st2 = FM_GetShowTips();
			st2.ShowTipsInfo(hurtInfo.IsSkill, hurtInfo.ShowTips);
			
			offset = new Vector3(UnityEngine.Random.Range(-50, 50), UnityEngine.Random.Range(0, 50), -1);
			st2.transform.position = pos + offset;
			break;
		}
		
		//免击
		if( hurtInfo.IsMI)
		{
			S_FM_ShowTipsScript st = FM_GetShowTips();
			st.ShowTipsInfo_MI();
			
			offset = new Vector3(UnityEngine.Random.Range(-50, 50), UnityEngine.Random.Range(0, 50), -1);
			st.transform.position = pos + offset;
		}
		//Disperse Effect
		if( hurtInfo.IsDisperse)
		{
			S_FM_ShowTipsScript st = FM_GetShowTips();
			st.ShowTipsInfo_Disperse();
			
			offset = new Vector3(UnityEngine.Random.Range(-50, 50), UnityEngine.Random.Range(0, 50), -1);
			st.transform.position = pos + offset;
		}
	}
	
	//----------TipsShow--------
	private		S_FM_ShowTipsScript		FM_GetShowTips()
	{
		// Pooled like the XP/SP popups: a hidden one is reused or a new one is created under
		// FM_ShowParent; their scripts give them back through FM_Return*Go.
		if(FM_ShowTipsQueue.Count > 0)
		{
			S_FM_ShowTipsScript av = FM_ShowTipsQueue.Dequeue();
			av.gameObject.SetActive(true);
			return av;
		}
		
		GameObject tipsGo = HelperTools.NewUI("FM_ShowTips");
		tipsGo.transform.parent = FM_ShowParent.transform;
		S_FM_ShowTipsScript sst = tipsGo.GetComponent<S_FM_ShowTipsScript>();
		
		return sst;
	}
	private		void		FM_ReturnShowTips(S_FM_ShowTipsScript st)
	{
		st.gameObject.SetActive(false);
		FM_ShowTipsQueue.Enqueue(st);
	}
	
	//--------------AffectValueShow------------
	private		S_FM_AffectValueScript	FM_GetAffectValue()
	{
		if(FM_AffectValueQueue.Count > 0)
		{
			S_FM_AffectValueScript av = FM_AffectValueQueue.Dequeue();
			av.gameObject.SetActive(true);
			return av;
		}
		
		GameObject valueGo = HelperTools.NewUI("FM_AffectValue");
		valueGo.transform.parent = FM_ShowParent.transform;
		S_FM_AffectValueScript fav = valueGo.GetComponent<S_FM_AffectValueScript>();
		
		return fav;
	}
	
	
	private		void		FM_ReturnAffectValue(S_FM_AffectValueScript av)
	{
		av.gameObject.SetActive(false);
		FM_AffectValueQueue.Enqueue(av);
	}
	
	//----------------SkillTips---------------
	private		void	FM_DisposeSkillTipsData(SHOW_UI_SKILLTIPS_INFO skillTips)
	{
		// Places the skill name 30 units above the caster's blood bar.
		GameObject obj = null;
		
		S_FM_HeroBloodScript hb = (skillTips.Camp == BATTLE_CAMP.Camp_A)?BB_CampABloodDict[skillTips.Set]:BB_CampBBloodDict[skillTips.Set];
		
		S_FM_SkillTipsScript st = FM_GetSkillTips();
		st.transform.localPosition = hb.transform.localPosition + new Vector3(0, 30, 0);
		st.ShowSkillTips(skillTips.SkillID);
	}
	
	
	private		S_FM_SkillTipsScript	FM_GetSkillTips()
	{
		if(FM_SkillTipsQueue.Count > 0)
		{
			S_FM_SkillTipsScript av = FM_SkillTipsQueue.Dequeue();
			av.gameObject.SetActive(true);
			return av;
		}
		
		GameObject valueGo = HelperTools.NewUI("FM_SkillTips");
		valueGo.transform.parent = FM_ShowParent.transform;
		S_FM_SkillTipsScript fav = valueGo.GetComponent<S_FM_SkillTipsScript>();
		
		return fav;
	}
	
	
	private		void		FM_ReturnSkillTips(S_FM_SkillTipsScript st)
	{
		st.gameObject.SetActive(false);
		FM_SkillTipsQueue.Enqueue(st);
	}
	//------------- Select Target ----------------
	private		void		FM_SetSelectHero(Transform selectTf, Transform realTf)
	{
		FM_SelectTarget.SetSelectTarget( selectTf, realTf);
	}
	//--------------MasterSkill Energy----------------
	private		void		MS_SendStartMasterEnergy(int energy)	
	{
		MS_SkillState.SetMasterStartEnergy(energy);
	}
	
	private		void		MS_SendMasterEnergy(int energy)
	{
		MS_SkillState.SetMasterEnergy(energy);
	}	
	
	private		void		MS_SendUseMasterEnergy(int energy)
	{
		MS_SkillState.UseMasterEnergy(energy);
	}
	
	private		void		MS_UseEnergyResponse()
	{
		BattleManager.instance.USE_MASTER_ENERGY();
	}	
	
	private		void		MS_UseEnergyBtnFunc()
	{ MS_UseEnergyResponse(); }
	//----------------Hero DieOrRevive------------
	private		void	F_DisposeHeroDie(int set, BATTLE_CAMP camp)
	{
		// Hides the hero's ATP icon and bar, but leaves a bar flagged isBossHP visible. A set
		// missing from the dictionaries throws before the null checks are reached.
		GameObject atpObj = null;
		S_FM_HeroBloodScript heroBlood = null;
		if(camp == BATTLE_CAMP.Camp_A)
		{
			atpObj = BA_CampAAtpDict[set];
			heroBlood = BB_CampABloodDict[set];
		}else
		{
			atpObj = BA_CampBAtpDict[set];
			heroBlood = BB_CampBBloodDict[set];
		}
		
		if(atpObj != null)
		{atpObj.SetActive(false);}
		if(heroBlood != null && !heroBlood.isBossHP)
		{heroBlood.gameObject.SetActive(false);}
	}
	
	/// <summary>
	/// Shows both again, including a boss bar.
	/// </summary>
	private		void	F_DisposeHeroRevive(int set, BATTLE_CAMP camp)
	{
		GameObject atpObj = null;
		S_FM_HeroBloodScript heroBlood = null;
		if(camp == BATTLE_CAMP.Camp_A)
		{
			atpObj = BA_CampAAtpDict[set];
			heroBlood = BB_CampABloodDict[set];
		}else
		{
			atpObj = BA_CampBAtpDict[set];
			heroBlood = BB_CampBBloodDict[set];
		}
		
		if(atpObj != null)
		{atpObj.SetActive(true);}
		if(heroBlood != null)
		{heroBlood.gameObject.SetActive(true);}
	}
	
	
	//-----------------Optimized Function---------------------
	public	S_FM_HeroBloodScript	FM_GetHeroBlood(int set, BATTLE_CAMP camp)
	{
		return BB_GetHeroBlood(set, camp);
	}
	
	public	S_FM_HeroBloodScript	FM_GetBossBlood(int set, BATTLE_CAMP camp)
	{
		return BB_GetBossBlood(set, camp);
	}
	
	public	void	FM_ReturnShowTipsGo(S_FM_ShowTipsScript st)
	{
		FM_ReturnShowTips(st);
	}
	
	public	void	FM_ReturnAffectValueGo(S_FM_AffectValueScript hv)
	{
		FM_ReturnAffectValue(hv);
	}
	
	public	void	FM_ReturnSkillTipsGo(S_FM_SkillTipsScript st)
	{
		FM_ReturnSkillTips(st);
	}
	
	public	void	DisposeBattleResult(BATTLE_RESULT result)
	{
		EnterBattleResultPanel(result);
	}
	
	public	void	DisposeBattleRevive()
	{
		EnterBattleRevivePanel();
	}
	
	/// <summary>
	/// The list index is used as the camp A set; zeros are skipped, and each nonzero value shows an
	/// addition tip of type 3 with that value.
	/// </summary>
	public	void	DisposeHeroExpGain(List<int> expGainList)
	{
		for(int i = 0; i < expGainList.Count; ++i)
		{
			int value = expGainList[i];
			if(value != 0)
			{
				BT_DisposeHeroAddition(i, BATTLE_CAMP.Camp_A, 3, value);
			}
		}
	}
	
	/// <summary>
	/// The queue is kept and the level-up banner plays; after 1.5 s the panel takes entries one at
	/// a time.
	/// </summary>
	public	void	DisposeBattleHeroLevelUp(Queue<C_CardLevelUp> levelUpQueue)
	{
		HL_LevelUpQueue = levelUpQueue;
		
		BE_DisposeBattleEvent(2);
	}
	
	public	void	DisposeBattleHeroRecruit(int heroID, int catchPosibility)
	{
		HR_HeroID = heroID;
		HR_CatchRate = catchPosibility;
		BE_DisposeBattleEvent(3);
	}
	
	/// <summary>
	/// Destroying both parents removes every bar, tip, pooled popup and ATP icon of the battle; the
	/// next FightPanelInit builds new parents, dictionaries and queues.
	/// </summary>
	public	void	ReceiveClearBattle()
	{
		Destroy(FM_ShowParent);
		Destroy(BA_Parent);
	}
	#endregion
	#region BattleResult
	/// <summary>
	/// Victory switches the music and shows the victory script; any other result goes to the defeat
	/// script with the result.
	/// </summary>
	private		void	EnterBattleResultPanel(BATTLE_RESULT result)
	{
		if(result == BATTLE_RESULT.Victory)
		{
			MusicManager.instance.GoToBattleWinMusic();
			BattleVirtory.Enter();
		}else
		{
			BattleDefeated.Enter(result);
		}
	}
	
	private		void	BR_BattleResultOverFunc()
	{
		StageManager.instance.F_ShowBattleResultOver();
	}
	#endregion
	#region BattleRevive
	private	void	EnterBattleRevivePanel()
	{
		BRE_OpenPanel();
		BRE_PanelInOut(true);
	}
	private	void	ExitBattleRevivePanel()
	{
		BRE_PanelInOut(false);
	}
	
	private		void	BRE_OpenPanel()
	{
		BattleRevive.gameObject.SetActive(true);
		BRE_Collider.SetActive(true);
		BRE_PanelInit();
	}
	private		void	BRE_ClosePanel()
	{
		BattleRevive.gameObject.SetActive(false);
		BRE_Collider.SetActive(false);
	}
	
	private		void	BRE_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			BRE_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			BRE_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.9f, 0.9f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!BattleRevive.InTween)
		{BattleRevive.Begin(start, end, 0.15f, method);}
	}
	
	/// <summary>
	/// Count of item ID 11 from the player's items, the last matching entry winning; 0 if absent.
	/// </summary>
	private		void	BRE_PanelInit()
	{
		BRE_ItemNum = 0;
		for(int i = 0; i < mPlayerInfo.Items.Items.Count; ++i)
		{
			C_Item item = mPlayerInfo.Items.Items[i];
			if(item.ItemID == 11)
			{
				BRE_ItemNum = item.Num;
			}
		}
		BRE_Num.text = BRE_ItemNum.ToString();		
	}
	
	private		void	BRE_TweenScaleInOutOver()
	{
		switch(BRE_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			BRE_ClosePanel();
			StageManager.instance.F_ShowBattleReviveOver(BRE_IsRevive);
			break;
		}
	}
	
	/// <summary>
	/// With the item, the revive request is sent and the wait panel raised; without it the diamond
	/// offer (use type 3) opens, and its callback sends the same request.
	/// </summary>
	private		void	BRE_OKResponse()
	{
		if(BRE_ItemNum > 0)
		{
			BRE_UseItemAction();
			EnterWaitServerPanel();
		}else
		{
			EnterUseDiamondPanel( 3, BRE_UseItemAction);
		}
	}
	
	private		void	BRE_UseItemAction()
	{
		Debug.Log("SEND_STAGE_REVIVE");
		NetSender.instance.SEND_STAGE_REVIVE(true);
	}
	
	/// <summary>
	/// Declining tells the server, then closes; StageManager then receives false.
	/// </summary>
	private		void	BRE_CancelResponse()
	{
		BRE_IsRevive = false;
		NetSender.instance.SEND_STAGE_REVIVE(false);
		BRE_PanelInOut(false);
	}
	
	/// <summary>
	/// The content of the answer is not read; any answer counts as revived.
	/// </summary>
	private		void	BRE_Server_Battle_Revive_Result(C_StageReviveResult result)
	{
		BRE_IsRevive = true;
		
		ExitWaitServerPanel();
		BRE_PanelInOut(false);
	}
	
	private		void	BRE_TweenScaleFunc()
	{
		BRE_TweenScaleInOutOver();
	}
	private		void	BRE_OKBtnFunc()
	{
		BRE_OKResponse();
	}
	private		void	BRE_CancelBtnFunc()
	{
		BRE_CancelResponse();
	}	
	#endregion
	#region HeroLevelUp
	private	void	EnterHeroLevelPanel()
	{
		HL_OpenPanel();
		HL_PanelInOut(true);
	}
	private	void	ExitHeroLevelPanel()
	{
		HL_PanelInOut(false);
	}
	
	private		void	HL_OpenPanel()
	{
		HeroLevelUp.gameObject.SetActive(true);
		HL_Collider.SetActive(true);
		HL_StartShow();
	}
	private		void	HL_ClosePanel()
	{
		HeroLevelUp.gameObject.SetActive(false);
		HL_Collider.SetActive(false);
		
		HMO_HideHeroModel();
	}
	
	/// <summary>
	/// Takes one level-up and finds its card among the player's cards by instance ID; if none
	/// matches, the entry is used up and the panel keeps its earlier content.
	/// </summary>
	private	void	HL_StartShow()
	{
		C_CardLevelUp	cardLevelInfo = HL_LevelUpQueue.Dequeue();
		
		List<C_Card> cards = GameData.instance.PlayerInfo.Cards.Cards;
		for(int i = 0; i < cards.Count; ++i)
		{
			C_Card card = cards[i];
			if(card.InstanceID == cardLevelInfo.InstanceID)
			{
				HL_LevelUp.Enter(card, cardLevelInfo);
				break;
			}
		}
	}
	
	private		void	HL_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			HL_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			HL_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.7f, 0.7f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!HeroLevelUp.InTween)
		{HeroLevelUp.Begin(start, end, 0.2f, method);}
	}
	
	/// <summary>
	/// After each out tween the next queued level-up is shown; once the queue is empty StageManager
	/// is told first and then the panel closes.
	/// </summary>
	private	void	HL_TweenScaleInOutOver()
	{
		switch(HL_InOutType)
		{
		case UI_INOUT_TYPE.In:
				HL_LevelUp.Show();
			break;
		case UI_INOUT_TYPE.Out:
			if(HL_LevelUpQueue.Count > 0)
			{
				//新一轮检测
				HL_StartShow();
				HL_PanelInOut(true);
			}else
			{
				StageManager.instance.F_ShowBattleLevelUpOver();
				HL_ClosePanel();
			}
			break;
		}
	}
	
	private	void	HL_ColliderResponse()
	{ HL_LevelUp.Click(); }
	
	private	void	HL_CloseRespones()
	{ HL_PanelInOut(false); }
	
	private	void	HL_TweenScaleFunc()
	{ HL_TweenScaleInOutOver(); }
	private	void	HL_ColliderBtnFunc()
	{ HL_ColliderResponse();}
	private	void	HL_CloseBtnFunc()
	{ HL_CloseRespones();}
	#endregion
	#region HeroRecruit
	private		void	EnterHeroRecruitPanel()
	{
		HR_OpenPanel();
		HR_PanelInOut(true);
	}
	
	private		void	ExitHeroRecruitPanel()
	{
		HR_PanelInOut(false);
	}
	
	private		void	HR_OpenPanel()
	{
		HeroRecruit.gameObject.SetActive(true);
		HR_Collider.SetActive(true);
		HR_PanelInit();
	}
	private		void	HR_ClosePanel()
	{
		HeroRecruit.gameObject.SetActive(false);
		HR_Collider.SetActive(false);
		
		HMO_HideHeroModel();
	}
	
	private		void	HR_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			HR_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			HR_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.7f, 0.7f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!HeroRecruit.InTween)
		{HeroRecruit.Begin(start, end, 0.15f, method);}
	}
	
	/// <summary>
	/// Shows the hero's base stats at level 1 with no awakening, clears the result sprite, shows
	/// the model, restores the pre-attempt button layout and shows the catch rate and the count of
	/// the Catch item.
	/// </summary>
	private		void	HR_PanelInit()
	{
		//卡片强化等级
		int cardLevel = 1;
		//卡片觉醒等级
		int awakeLevel = 0;		
		
		HeroConfig.HERO card = HeroConfig.HeroDict[HR_HeroID];
		HR_Name.text = card.Name;
		HR_Atk.text = DataProcessing.CalculateHeroATKNaked(card, cardLevel, 0, awakeLevel).ToString();
		HR_Mig.text = DataProcessing.CalculateHeroMIGNaked(card, cardLevel, 0, awakeLevel).ToString();
		HR_Def.text = DataProcessing.CalculateHeroDEFNaked(card, cardLevel, 0, awakeLevel).ToString();
		HR_Agi.text = DataProcessing.CalculateHeroAGINaked(card, cardLevel, 0, awakeLevel).ToString();
		HR_Hp.text = DataProcessing.CalculateHeroHPNaked(card, cardLevel, 0, awakeLevel).ToString();
		HR_Luck.text = DataProcessing.CalculateHeroLUCKNaked(card).ToString();
		HR_RecruitResult.spriteName = "hyaline";
		
		HMO_ShowHeroModel(HR_HeroID, 0);
		HR_NormalBtn.transform.localPosition = new Vector3(45, -257, 0);
		HR_NormalBtnName.text = ScriptConfig.GetText(387);
		HR_NormalBtnName.transform.localPosition = new Vector3(0, 8, -1);
		HR_CatchPosibility.text = ScriptConfig.GetText(388, HR_CatchRate);
		HR_ForceBtn.SetActive(true);
		HR_IsSendOperate = false;
		int bigGrassNum = GameData.instance.GetItemNum(ITEM_ID.Catch);		
		HR_BigBloodAlert.gameObject.SetActive(true);
		HR_BigBloodNum.text = bigGrassNum.ToString();
		
		// Indices 1 to Star-1 are turned on and Star to 6 off, within the list's size; index 0 is
		// not toggled by either loop.
		for(int i = 0; i < card.Star; ++i)
		{
			if( i < HR_starList.Count && i > 0)
			{
				HR_starList[i].SetActive(true);
			}
		}
		for(int i = card.Star; i < 7; ++i)
		{
			if( i < HR_starList.Count && i > 0)
			{
				HR_starList[i].SetActive(false);
			}
		}
		// Centres the row: Star 3 gives x = -40, so the stars sit at -40, 0 and 40.
		int x = (card.Star - 1)* (-20);
		for( int i = 0; i < HR_starList.Count; ++i)
		{
			Vector3 pos = HR_starList[i].transform.localPosition;
			HR_starList[i].transform.localPosition = new Vector3(x + 40 * i, pos.y, pos.z);
		}
	}
	
	private		void	HR_TweenScaleInOutOver()
	{
		switch(HR_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			//CallBack
			HR_ClosePanel();
			StageManager.instance.F_ShowBattleHeroRecruitOver();
			break;
		}
	}
	
	private	void	HR_DetailResponse()
	{
		
	}
	/// <summary>
	/// Before an answer: type 0 is sent directly; any other type uses a Catch item if owned, or
	/// opens the diamond offer (use type 4). After an answer the button only closes the panel.
	/// </summary>
	private	void	HR_RecruitResponse( int recruitType)
	{
		if(HR_IsSendOperate){
			HR_PanelInOut(false);
		}else{
			HR_RecruitType = recruitType;
			if (HR_RecruitType == 0)
			{
				NetSender.instance.SEND_CATCH_CARD(HR_RecruitType);
				EnterWaitServerPanel();
			}else		
			{
 				int bigGrassNum = GameData.instance.GetItemNum(ITEM_ID.Catch);
				if(bigGrassNum > 0)
				{
					HR_UseItemAction();
					EnterWaitServerPanel();
				}else
				{
					EnterUseDiamondPanel( 4, HR_UseItemAction);
				}
			}
		}
	}
	
	private	void	HR_UseItemAction()
	{
		NetSender.instance.SEND_CATCH_CARD( HR_RecruitType);
	}
	
	private	void	HR_CloseResponse()
	{
		HR_PanelInOut(false);
	}
	//-------RecruitResult------------
	private	void	HR_RecruitResultResponse(int result)
	{
		// Plays a capture particle on the model for success (normal or advanced by type) or
		// failure, then after 1 s the result sprite; the force button goes away and the normal
		// button moves and is relabelled as the way out.
		ExitWaitServerPanel();
		
		if(result == 1)
		{
			if(HR_RecruitType == 0)
			{
				HMO_ShowModelParticle("capturenormal");
			}else
			{
				HMO_ShowModelParticle("captureadvanced");
			}
		}else
		{
			HMO_ShowModelParticle("capturefail");
		}
		
		StartCoroutine(HR_WaitShowRecruitResult(result));
		HR_ForceBtn.SetActive(false);
		HR_NormalBtn.transform.localPosition = new Vector3(285, -257, 0);
		HR_NormalBtnName.text = ScriptConfig.GetText(389);
		HR_NormalBtnName.transform.localPosition = new Vector3(0, 0, -1);
		HR_CatchPosibility.text = string.Empty;
		
		HR_IsSendOperate = true;
	}
	
	/// <summary>
	/// The delay lets the particle play before the result sprite and animation appear.
	/// </summary>
	private	IEnumerator	HR_WaitShowRecruitResult(int result)
	{
		yield return new WaitForSeconds(1.0f);
		if(result == 1)
		{
			HR_RecruitResult.spriteName = "Recruit_Suc";
		}else
		{
			HR_RecruitResult.spriteName = "Recruit_Fail";
		}
		HR_RecruitAnim.Play();
	}
	//---------------------------
	private	void	HR_TweenScaleFunc()	
	{ HR_TweenScaleInOutOver(); }
	private	void	HR_DetailBtnFunc()
	{ HR_DetailResponse(); }
	private	void	HR_RecruitBtnFunc( int recruitType)
	{ HR_RecruitResponse(recruitType); }
	private	void	HR_CloseBtnFunc()
	{ HR_CloseResponse(); }
	
	//OPtimized Function
	private	void	HR_Server_Battle_Catch_Card_Result(int result)
	{
		HR_RecruitResultResponse(result);
	}
	#endregion
	#region NormalConfirm
	/// <summary>
	/// Without a callback, confirm only closes the notice.
	/// </summary>
	public	void	EnterNoticeConfirmPanel(string msg)
	{
		EnterNoticeConfirmPanel( msg, null);
	}
	
	public	void	EnterNoticeConfirmPanel(string msg, Action action)
	{
		NC_Action = action;
		GC_Collider.SetActive(true);
		NC_OpenPanel(msg);
		NC_PanelInOut(true);
	}
	
	public	void	ExitNoticeConfirmPanel()
	{
		NC_PanelInOut(false);
	}
	
	private	void	NC_OpenPanel(string msg)
	{
		NoticeConfirm.gameObject.SetActive(true);
		NC_Tips.text = msg;
	}
	private	void	NC_ClosePanel()
	{
		GC_Collider.SetActive(false);
		NoticeConfirm.gameObject.SetActive(false);
	}
	
	private	void	NC_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			NC_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			NC_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.9f, 0.9f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!NoticeConfirm.InTween)
		{NoticeConfirm.Begin(start, end, 0.15f, method);}
	}
	
	private	void	NC_TweenInOutOver()
	{
		switch(NC_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			NC_ClosePanel();
			break;
		}
	}
	
	/// <summary>
	/// The callback runs before the close starts, so it may open another panel first.
	/// </summary>
	private	void	NC_ConfirmResponse()
	{
		if(NC_Action != null)
		{
			NC_Action();
		}
		ExitNoticeConfirmPanel();
	}
	
	private	void	NC_TweenScaleFunc()
	{ NC_TweenInOutOver(); }
	
	private	void	NC_ConfirmBtnFunc()
	{ NC_ConfirmResponse();}
	#endregion
	#region GameConfirm
	/// <summary>
	/// Unlike the notice, the blocker is raised inside GC_OpenPanel; either button runs its
	/// callback, if any, and closes.
	/// </summary>
	public	void	EnterGameConfirmPanel(string msg, Action confirmAcion, Action cancelAction)
	{
		GC_ConfirmAction = confirmAcion;
		GC_CancelAction = cancelAction;
		
		GC_OpenPanel(msg);
		GC_PanelInOut(true);
	}
	
	public	void	ExitGameConfirmPanel()
	{
		GC_PanelInOut(false);
	}
	
	private	void	GC_OpenPanel(string msg)
	{
		GC_Collider.SetActive(true);
		GameConfirm.gameObject.SetActive(true);
		GC_Tips.text = msg;
	}
	private	void	GC_ClosePanel()
	{
		GC_Collider.SetActive(false);
		GameConfirm.gameObject.SetActive(false);
	}
	
	private	void	GC_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			GC_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			GC_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.9f, 0.9f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!GameConfirm.InTween)
		{GameConfirm.Begin(start, end, 0.15f, method);}
	}
	
	private	void	GC_TweenInOutOver()
	{
		switch(GC_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			GC_ClosePanel();
			break;
		}
	}
	
	private	void	GC_ConfirmResponse()
	{
		if(GC_ConfirmAction != null)
		{
			GC_ConfirmAction();
		}
		ExitGameConfirmPanel();
	}
	
	private	void	GC_CancelResponse()
	{
		if(GC_CancelAction != null)
		{
			GC_CancelAction();
		}
		ExitGameConfirmPanel();
	}
	
	private	void	GC_TweenScaleFunc()
	{ GC_TweenInOutOver(); }
	
	private	void	GC_ConfirmBtnFunc()
	{ GC_ConfirmResponse();}
	private	void	GC_CancelBtnFunc()
	{ GC_CancelResponse();}
	#endregion
	#region UseDiamond
	/// <summary>
	/// The opener's follow-up is stored and runs only after a successful store exchange.
	/// </summary>
	public	void	EnterUseDiamondPanel( int useType, Action action)
	{
		UD_UseType = useType;
		
		UD_Action = action;
		GC_Collider.SetActive(true);
		UD_OpenPanel();
		UD_PanelInOut(true);
	}
	
	private	void	ExitUseDiamondPanel()
	{
		UD_ToType = 1;
		UD_PanelInOut(false);
	}
	
	private		void	UD_OpenPanel()
	{
		UseDiamond.gameObject.SetActive(true);
		UD_PanelInit();
	}
	private		void	UD_ClosePanel()
	{
		GC_Collider.SetActive(false);
		UseDiamond.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Tip text id 344 takes the item name, its price and the name again. A use type outside 1 to 5
	/// leaves UD_Item null.
	/// </summary>
	private		void	UD_PanelInit()
	{
		UD_Item = null;
		
		switch(UD_UseType)
		{
		case 1:
			UD_Item = ItemConfig.ItemDict[4];
			break;
		case 2:
			UD_Item = ItemConfig.ItemDict[2];
			break;
		case 3:
			UD_Item = ItemConfig.ItemDict[11];
			break;
		case 4:
			UD_Item = ItemConfig.ItemDict[5];
			break;
		case 5:
			UD_Item = ItemConfig.ItemDict[8];
			break;
		}
		
		List<string> param = new List<string>(){
			UD_Item.Name,
			UD_Item.Price.ToString(),
			UD_Item.Name,
		};
		UD_Tips.text = ScriptConfig.GetText(344, param);
	}
	
	private		void	UD_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			UD_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			UD_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.9f, 0.9f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!UseDiamond.InTween)
		{UseDiamond.Begin(start, end, 0.15f, method);}
	}
	
	private	void	UD_TweenInOutOver()
	{
		switch(UD_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			UD_ClosePanel();
			switch( UD_ToType)
			{
			case 1:
				
				break;
			case 2:
				EnterNoticeConfirmPanel( ScriptConfig.GetText( 160));
				break;
			case 3:
				
				break;
			}
			break;
		}
	}
	
	/// <summary>
	/// ConsumeDiamond decides locally: success sets follow-up 3, raises the wait panel and asks the
	/// store for one of the item; failure sets 2 so a notice follows the close. The panel closes
	/// either way.
	/// </summary>
	private	void	UD_ConfirmResponse()
	{
		if(GameData.instance.ConsumeDiamond(UD_Item.Price))
		{
			UD_ToType = 3;
			EnterWaitServerPanel();
			NetSender.instance.SEND_STORE_EXCHANGE( UD_Item.ID, 1);
		}else
		{
			UD_ToType = 2;
		}
		
		UD_PanelInOut(false);
	}
	private	void	UD_CancelResponse()
	{
		ExitUseDiamondPanel();
	}
	
	private		void	UD_UseItemAction()
	{
		if(UD_Action != null)
		{
			UD_Action();
		}
	}
	
	
	/// <summary>
	/// Runs the opener's callback after the exchange answer; type 5 also closes the wait panel
	/// first, the others leave it up for the reply to the callback's own request.
	/// </summary>
	private		void	UD_Server_StoreExchange()
	{
		switch(UD_UseType)
		{
		case 1:
			UD_UseItemAction();
			break;
		case 2:
			UD_UseItemAction();
			break;
		case 3:
			UD_UseItemAction();
			break;
		case 4:
			UD_UseItemAction();
			break;
		case 5:
			ExitWaitServerPanel();
			UD_UseItemAction();
			break;
		}
	}
	
	private	void	UD_TweenScaleFunc()
	{ UD_TweenInOutOver(); }
	
	private	void	UD_ConfirmBtnFunc()
	{ UD_ConfirmResponse();}
	private	void	UD_CancelBtnFunc()
	{ UD_CancelResponse();}
	#endregion
	#region WaitServer
	public	void	EnterWaitServerPanel()
	{
		WaitServer.StartGameWait();
	}
	
	public	void	ExitWaitServerPanel()
	{
		WaitServer.EndGameWait();
	}
	#endregion
	#region SystemConfirm
	/// <summary>
	/// Type 1 labels the button for relogin, type 2 for returning to the start scene.
	/// </summary>
	public	void	EnterSystemComfirmPanel(string msg, int type)
	{
		SYC_Type = type;
		SYC_Collider.SetActive(true);
		SYC_OpenPanel(msg);
		SYC_PanelInOut(true);
	}
	
	public	void	ExitSystemConfirmPanel()
	{
		SYC_PanelInOut(false);
	}
	
	private	void	SYC_OpenPanel(string msg)
	{
		SystemConfirm.gameObject.SetActive(true);
		SYC_PanelInit(msg);
	}
	private	void	SYC_ClosePanel()
	{
		SYC_Collider.SetActive(false);
		SystemConfirm.gameObject.SetActive(false);
	}
	
	private	void	SYC_PanelInit(string msg)
	{
		SYC_Tips.text = msg;
		switch(SYC_Type)
		{
		case 1:
			SYC_Btn.text = ScriptConfig.GetText( 345);
			break;
		case 2:
			SYC_Btn.text = ScriptConfig.GetText( 346);
			break;
			
		}
	}
	
		
	private	void	SYC_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			SYC_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			SYC_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.95f, 0.95f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!SystemConfirm.InTween)
		{SystemConfirm.Begin(start, end, 0.25f, method);}
	}
	
	private	void	SYC_TweenScaleInOutOver()
	{
		switch(SYC_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			SYC_ClosePanel();
			break;
		}
	}
	
	/// <summary>
	/// The action starts while the close tween is still running.
	/// </summary>
	private	void	SYC_ConfirmFunc()
	{
		SYC_PanelInOut(false);
		if(SYC_Type == 1)
		{
			GameMain.instance.StartRelogin();
		}else if(SYC_Type == 2)
		{
			GameMain.instance.BackToStartScene();
		}
	}
	
	private	void	SYC_TweenScaleFunc()
	{ SYC_TweenScaleInOutOver(); }
	
	private	void	SYC_ConfirmBtnFunc()
	{ SYC_ConfirmFunc();}
	#endregion
	#region SystemWait
	/// <summary>
	/// The panel script is initialised before the tween in starts.
	/// </summary>
	public	void	EnterSystemWaitPanel()
	{
		SW_OpenPanel();
		SW_PanelInOut(true);
	}
	
	public	void	ExitSystemWaitPanel()
	{
		SW_PanelInOut(false);
	}
	
	private	void	SW_OpenPanel()
	{
		SystemWait.gameObject.SetActive(true);
		SW_Collider.SetActive(true);
		SW_PanelInit();
	}
	private	void	SW_ClosePanel()
	{
		SystemWait.gameObject.SetActive(false);
		SW_Collider.SetActive(false);
	}
	
	private		void	SW_PanelInit()
	{
		SW_SystemWait.Init();
	}
	
	
	private		void	SW_PanelInOut(bool isIn)
	{
		Vector3 start, end;
		UIBaseTween.Method method;
		if(isIn)
		{
			SW_InOutType = UI_INOUT_TYPE.In;
			start = new Vector3(0.9f, 0.9f, 1);
			end = new Vector3(1, 1, 1);
			
			method = UIBaseTween.Method.BounceIn;
		}
		else
		{
			SW_InOutType = UI_INOUT_TYPE.Out;
			start = new Vector3(1, 1, 1);
			end = new Vector3(0.95f, 0.95f, 1);
			method = UIBaseTween.Method.EaseOut;
		}
		
		if(!SystemWait.InTween)
		{SystemWait.Begin(start, end, 0.25f, method);}
	}
	
	private	void	SW_TweenInOutOver()
	{
		switch(SW_InOutType)
		{
		case UI_INOUT_TYPE.In:
			break;
		case UI_INOUT_TYPE.Out:
			SW_ClosePanel();
			break;
		}
	}
	
	private	void	SW_TweenScaleFunc()
	{ SW_TweenInOutOver(); }
	#endregion
	#region LoadingMask
	private		void	LP_OpenLoading()
	{
		LP_ChangeLoadState(UI_LOAD_STATE.OpenState);
	}
	
	private		void	LP_CloseLoading()
	{
		LP_ChangeLoadState(UI_LOAD_STATE.CloseState);
	}
	
	/// <summary>
	/// Open starts transparent and shows the mask, Close starts opaque. The state is stored last,
	/// so entering WaitState notifies StageManager before LP_LoadState changes.
	/// </summary>
	private	void	LP_ChangeLoadState(UI_LOAD_STATE targetState)
	{
		switch(targetState)
		{
		case UI_LOAD_STATE.Null:
			break;
		case UI_LOAD_STATE.OpenState:
			LP_BgColor = new Color(1, 1, 1, 0);
			LoadingPanel.SetActive(true);
			break;
		case UI_LOAD_STATE.WaitState:
			LP_EndOpenLoading();
			break;
		case UI_LOAD_STATE.CloseState:
			LP_BgColor = new Color(1, 1, 1, 1);
			break;
		}
		LP_LoadState = targetState;
	}
	
	private	void	LP_PanelUpdate()
	{
		switch(LP_LoadState)
		{
		case UI_LOAD_STATE.Null:
			break;
		case UI_LOAD_STATE.OpenState:
			LP_OpenLoadingUpdate();
			break;
		case UI_LOAD_STATE.WaitState:
			break;
		case UI_LOAD_STATE.CloseState:
			LP_CloseLoadingUpdate();
			break;
		}
	}
	
	private	void	LP_OpenLoadingUpdate()
	{
		// Alpha rises by 2 per second, so the fade takes about 0.5 s: at 60 fps about 0.033 per
		// frame, roughly 30 frames. Reaching 1 moves to WaitState, which holds until
		// LP_StartCloseLoading.
		LP_BgColor.a += Time.deltaTime * 2;
		LoadingBG.color = LP_BgColor;
		if(LP_BgColor.a >= 1)
		{
			LP_ChangeLoadState(UI_LOAD_STATE.WaitState);
		}
	}
	
	private	void	LP_CloseLoadingUpdate()
	{
		// Mirrors the fade-in; at 0 or below the state goes back to Null, the mask hides and
		// StageManager is told.
		LP_BgColor.a -= Time.deltaTime * 2;
		LoadingBG.color = LP_BgColor;
		if(LP_BgColor.a <= 0)
		{
			LP_EndCloseLoading();
		}
	}
	
	private	void	LP_EndOpenLoading()
	{
		StageManager.instance.UIIS_EndOpenLoading();
	}
	
	private	void	LP_EndCloseLoading()
	{
		LP_ChangeLoadState(UI_LOAD_STATE.Null);
		LoadingPanel.SetActive(false);
		StageManager.instance.UIIS_EndCloseLoading();
	}
	
	
	public	void	LP_StartOpenLoading()
	{
		LP_OpenLoading();
	}
	
	public	void	LP_StartCloseLoading()
	{
		LP_CloseLoading();
	}
	#endregion
	#region HeroModel
	private	void	HeroModelInit()
	{
		// The model camera rig is placed at x 20000, away from the stage; models are parented
		// under its ModelPos child.
		GameObject modelCameraGo = HelperTools.NewUI("ModelCameraPrefab");
		
		modelCameraGo.transform.position = new Vector3(20000, 0, 0);
		
		ModelCamera = HelperTools.FindChildTransform(modelCameraGo.transform, "ModelCamera").camera;
		ModelPosi = HelperTools.FindChildTransform(modelCameraGo.transform, "ModelPos").gameObject;
	}
	
	
	/// <summary>
	/// Replaces any current model with a new hero actor offset by the hero's P_Offset, then enables
	/// the model camera and renders once.
	/// </summary>
	private	void	HMO_ShowHeroModel(int itemID, int id)
	{
		if(mModelGo != null)
		{
			Destroy(mModelGo);
		}
		Debug.Log("hero model:" + itemID);
		
		HeroConfig.HERO hero = HeroConfig.HeroDict[itemID];
		
		Actor actor = GameMain.instance.NewHero( itemID, id, ACTOR_STATUS.Normal, 2);
		mModelGo = actor.gameObject;
		actor.transform.parent = ModelPosi.transform;
		actor.transform.localEulerAngles = Vector3.zero;
		actor.transform.localPosition = hero.P_Offset;
		
		ModelCamera.gameObject.SetActive(true);
		ModelCamera.Render();
	}
	
	/// <summary>
	/// Same as the hero model but for a master actor at a fixed offset, and records the arguments
	/// in the OP_ fields.
	/// </summary>
	private	void	HMO_ShowMasterModel(int playerID, int armourID, int equipID, bool isMale)
	{
		if(mModelGo != null)
		{
			Destroy(mModelGo);
		}
		
		Debug.Log("master model:" + playerID);
		
		MasterActor master = GameMain.instance.NewMaster( playerID, armourID, equipID, isMale, ACTOR_STATUS.Normal);
		mModelGo = master.gameObject;
		master.transform.parent = ModelPosi.transform;
		master.transform.localEulerAngles = Vector3.zero;
		master.transform.localPosition = new Vector3(0,-0.2f,0);
		
		ModelCamera.gameObject.SetActive(true);
		ModelCamera.Render();
		
		OP_playerID = playerID;
		OP_armourID = armourID;
		OP_equipID = equipID;
		OP_isMale = isMale;
			
	}

	/// <summary>
	/// Disables the model camera and destroys the current model; called by every panel that showed
	/// one when it closes.
	/// </summary>
	private	void	HMO_HideHeroModel()
	{
		ModelCamera.gameObject.SetActive(false);
		
		if(mModelGo != null)
		{
			Destroy(mModelGo);
		}
	}
	
	/// <summary>
	/// The particle is added only when a model exists, parented at its origin.
	/// </summary>
	private	void	HMO_ShowModelParticle(string name)
	{
		if(mModelGo != null)
		{
			GameObject obj = HelperTools.NewSceneObj(name);
			obj.transform.parent = mModelGo.transform;
			obj.transform.localPosition = Vector3.zero;
		}
	}
	
	//Optimized Function
	public	void	HMO_DisposeShowHeroModel(int itemID, int id)
	{
		HMO_ShowHeroModel(itemID, id);
	}
	
	public	void HMO_DisposeShowMasterModel(int playerID, int armourID, int equipID, bool isMale)
	{
		HMO_ShowMasterModel(playerID, armourID, equipID, isMale);
	}
	//-------------- UPDATE ------------------------
	public	void	UPDATE_PlayerStamina(int value)
	{MI_MasterInfo.SetPlayerSp(value);}
	/// <summary>
	/// The UPDATE_* methods let other code push player and event changes into the widgets on the
	/// normal layer.
	/// </summary>
	public	void	UPDATE_PlayerEnergy(int value)
	{MI_MasterInfo.SetPlayerEnergy(value);}
	/// <summary>
	/// Gold, crystal and diamond updates have no widget on this UI and are ignored.
	/// </summary>
	public	void	UPDATE_PlayerGold(long value)
	{}
	public	void	UPDATE_PlayerCrystal(int value)
	{}
	public	void	UPDATE_PlayerDiamond(int value)
	{}
	/// <summary>
	/// The argument is ignored; current Exp and Lv are read from the player info.
	/// </summary>
	public	void	UPDATE_PlayerExpLv(int value)
	{MI_MasterInfo.SetPlayerExpLv(mPlayerInfo.Exp, mPlayerInfo.Lv);}
	//活动
	public	void	UPDATE_EventRankChange(int rank)
	{
		// Both activity widgets receive the rank change.
		AW_EventRankChange(rank);
		AI_EventRankChange(rank);
	}
	
	/// <summary>
	/// The score left before the next reward is read from GameData for the info widget only.
	/// </summary>
	public	void	UPDATE_EventScoreRankChange(int rank,long score )
	{
		int leftScore = GameData.instance.EventBriefInfo.NextRewardScoreLeft;
		AW_EventScoreRankChange( rank ,  score);
		AI_EventScoreRankChange( rank , score, leftScore);
	}

	public	void	UPDATE_EventOtherRankChange(int rank)
	{
		AI_EventOtherRankChange(rank);
	}
	
	//Pvp Data
	public	void	UPDATE_PvpData()
	{
		NO_PvpTips.ReflashPvpData();
	}
	
	public	void	UPDATE_BossData()
	{
		NO_BossTips.ReflashBossData();
	}
	#endregion
	
	#region Intenral Class
	/// <summary>
	/// One titled group of reward items for the box award panel; Type is the title type later
	/// passed to BOA_SetRewardItem.
	/// </summary>
	private	class	UI_REWARDS
	{
		public	int						Type;
		public	List<C_RewardItem>		RewardList;
		
		public	UI_REWARDS(int type, C_Reward reward)
		{
			Type = type;
			RewardList = reward.Items;
		}
	}
	#endregion
	
	#region Internal Enum
	private	enum	UI_STATE
	{
		NormalState = 0,
		FightState = 1,
	}
	
	/// <summary>
	/// EmptyState also means "nothing parked" in mUITargetFuncState and is the value before Start.
	/// </summary>
	private	enum	UI_FUNC_STATE
	{
		EmptyState = 0,
		MainState = 1,
		PvpFightState = 2,
		BossFightState = 3,
		BossDetailState = 4,
		TerminatorDetailState = 5,
		EncounterPlayerState = 6,
	}
	
	/// <summary>
	/// Direction of a panel's last tween, read by its tween-end handler.
	/// </summary>
	private	enum	UI_INOUT_TYPE
	{
		Null = 0,
		In,
		Out,
	}
	
	/// <summary>
	/// Route by which the boss detail was opened.
	/// </summary>
	private	enum	BD_OPEN_REASON
	{
		BossFight = 0,
		BossDetail = 1,
	}
	
	/// <summary>
	/// Phases of the loading mask driven by LP_PanelUpdate.
	/// </summary>
	private enum	UI_LOAD_STATE
	{
		Null = 0,
		OpenState = 1,
		WaitState = 2,
		CloseState = 3,
	}

	/// <summary>
	/// Steps of the boss list flow stored in BF_Step.
	/// </summary>
	private	enum	BF_STEP
	{
		
		Close_Step = 0,
		AllBoss_Step = 1,
		BossDetail_Step = 2,
	}
	#endregion
}
