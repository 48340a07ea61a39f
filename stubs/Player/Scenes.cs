// Stand-in for the Unity project's scene files and for the prefabs whose content code relies on
// (Global, StageGUI, the model rigs): each scene's root objects by name with the project's scripts
// on them. Inspector references are left null (the engine gives them blank placeholders), except
// what a placeholder cannot know:
// - the tweens: where a screen's field is typed UIBaseTweenPos/UIBaseTweenScale, the scene's
//   object carries the screen's own subclass (its TriggerAction calls the screen back), listed
//   per screen as "FIELD=SCRIPT";
// - the dialogs: a panel that starts hidden ("-PANEL") or holds some of the screen's labels
//   ("PANEL: FIELD FIELD"), so that they show and hide with it;
// - the lists that code indexes up to a fixed count ("LIST*N": N objects);
// - the atlas sprites that code sizes a sprite by.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene(GameDefine.START_SCENE, StartScene);
		Engine.RegisterScene(GameDefine.LOADING_SCENE, LoadingScene);
		Engine.RegisterScene("MainScene", MainScene);
		Engine.RegisterScene("TutorialScene", TutorialScene);
		// The offline battle simulator (an editor scene), started with --scene SimulatorScene.
		Engine.RegisterScene("SimulatorScene", SimulatorScene);
		// ReloginManager re-creates Global from here; LoadingManager makes the stage screen.
		Engine.RegisterPrefab(GameDefine.SystemPath + "Global", Global);
		Engine.RegisterPrefab(GameDefine.UIPrefabPath + "StageGUI", StageGUI);
		// A fighter's health bar, with its three energy points.
		Engine.RegisterPrefab(GameDefine.UIPrefabPath + "FM_HeroBlood", HeroBlood);
		// The guide prefabs (GuideConfig's GuidePrefab), each carrying its script of the same name.
		foreach (Type t in typeof(GuideManager).Assembly.GetTypes())
			if (t.Name.StartsWith("Guide_") && typeof(MonoBehaviour).IsAssignableFrom(t))
				Engine.RegisterPrefab("UIPrefab/GuideUI/" + t.Name, () => new GameObject(t.Name).AddComponent(t).gameObject);
		// The tutorial boss's health bar, with its three energy points.
		Engine.RegisterPrefab(GameDefine.UIPrefabPath + "FM_BossHP", BossBlood);
		// The main screen's two hero-model rigs, whose camera and anchor UIMain finds by name.
		Engine.RegisterPrefab(GameDefine.UIPrefabPath + "ModelCameraPrefab", () => ModelRig("ModelCameraPrefab"));
		Engine.RegisterPrefab(GameDefine.UIPrefabPath + "ModelCameraPrefab2", () => ModelRig("ModelCameraPrefab2"));
		// The leader's animation clips, which GameMain collects by index (MasterAnimConfig): blank.
		Engine.RegisterPrefab(GameDefine.SceneObjPath + "MasterAnimation_Male", () => ClipHolder("MasterAnimation_Male"));
		Engine.RegisterPrefab(GameDefine.SceneObjPath + "MasterAnimation_Female", () => ClipHolder("MasterAnimation_Female"));
		// The card draw's light effect, whose three particle children CardDrawedAnimManager colours.
		Engine.RegisterPrefab(GameDefine.SceneObjPath + "Card_to_light", CardLight);
		// The hero list icons, which their own tween moves when the list is sorted again.
		Engine.RegisterPrefab(GameDefine.UIPrefabPath + "HS_HeroIcon", () => HeroIcon<M_HS_HeroIconScript>("HS_HeroIcon"));
		Engine.RegisterPrefab(GameDefine.UIPrefabPath + "HF_HeroIcon", () => HeroIcon<M_HF_HeroIconScript>("HF_HeroIcon"));
		// The rank lists' rows, each with its face button, which opens that row's player.
		Engine.RegisterPrefab(GameDefine.UIPrefabPath + "AR_RankItem", () => RankItem<M_AR_RankItemScript, M_AR_FaceBtnScript>("AR_RankItem"));
		Engine.RegisterPrefab(GameDefine.UIPrefabPath + "AR_SeasonRankItem", () => RankItem<M_AR_SeasonRankItemScript, M_AR_SeasonFaceBtnScript>("AR_SeasonRankItem"));
	}

	static GameObject RankItem<TRow, TFace>(string name) where TRow : Component where TFace : Component
	{
		GameObject row = new GameObject(name);
		Make("AR_FaceBtn", typeof(TFace), row.transform, out object face);
		typeof(TFace).GetField("relatedRankItem").SetValue(face, row.AddComponent<TRow>());
		return row;
	}

	static GameObject ClipHolder(string name)
	{
		GameObject go = new GameObject(name);
		Animation animation = go.AddComponent<Animation>();
		for (int i = 0; i < 9; i++) animation.AddClip(new AnimationClip { name = "Clip" + i }, "Clip" + i);
		return go;
	}

	static GameObject HeroIcon<T>(string name) where T : Component
	{
		GameObject icon = new GameObject(name);
		UIBaseTweenPos tween = icon.AddComponent<UIBaseTweenPos>();
		typeof(T).GetField("HeroItemTween").SetValue(icon.AddComponent<T>(), tween);
		return icon;
	}

	static GameObject CardLight()
	{
		GameObject go = new GameObject("Card_to_light");
		foreach (string name in new[] { "Particle", "Particle_ll", "Particle_System" })
			new GameObject(name).AddComponent<ParticleSystem>().transform.parent = go.transform;
		return go;
	}

	// The stage scenes are the SmallStage table's Scene column, read once GameMain loaded the configs.
	public static void RegisterStages()
	{
		foreach (StageConfig.SMALLSTAGE_INFO info in StageConfig.SmallStageDict.Values)
			if (!string.IsNullOrEmpty(info.Scene)) Engine.RegisterScene(info.Scene, StageScene);
		// The chapter maps (ChapterConfig's Altas), which the chapter screen instantiates.
		foreach (StageConfig.CHAPTER_INFO info in StageConfig.ChapterDict.Values)
			Engine.RegisterPrefab(GameDefine.UIChapterMapPath + info.Alats, () => ChapterMap(info.Alats));
	}

	// ---- scenes ----

	static void StartScene()
	{
		Global();
		Screen<UIStart>("LoginPart=G_LP_TweenPosScript EnterPart=G_EP_TweenPosScript GameConfirm=G_GC_TweenScaleScript",
			"LoginPart: LG_Version", "-EnterPart: CurTitle CurServer ServerListParent", "-GameConfirm: GC_Tips", "-LoadingPanel");
	}

	static void LoadingScene()
	{
		new GameObject("ReloginManager").AddComponent<ReloginManager>();
		Screen<UILoading>("GameConfirm=L_GC_TweenScaleScript SystemConfirm=L_SYC_TweenScaleScript SystemWait=L_SW_TweenScaleScript",
			"-GameConfirm: GC_Tips", "-SystemConfirm: SYC_Tips SYC_Btn", "-SystemWait: SW_SystemWait");
	}

	static void MainScene()
	{
		MainCamera().AddComponent<MainCameraManager>();
		new GameObject("MainInputManager").AddComponent<MainInputManager>();
		UIMain ui = Screen<UIMain>(
			"MP_EtcTweenPos=M_MP_EtcTweenPosScript MP_BroadcastTweenPos=M_MP_BroadcastTweenPosScript SO_TweenScale=M_SO_TweenScaleScript " +
			"HS_RightPart=M_HS_RightTweenPosScript HL_LeftPart=M_HL_TweenPosScript HD_LeftPart=M_HD_TweenPosScript " +
			"HA_LeftPart=M_HA_TweenPosScript HT_LeftPart=M_HT_TweenPosScript HI_LeftPart=M_HI_TweenPosScript " +
			"HF_LeftPart=M_HF_TweenPosScript HO_LeftPart=M_HO_TweenPosScript LD_LeftPart=M_LD_TweenPosScript " +
			"ES_LeftPart=M_ES_TweenPosScript ET_LeftPart=M_ET_TweenPosScript EI_LeftPart=M_EI_TweenPosScript " +
			"CS_LeftPart=M_CS_TweenPosScript SS_LeftPart=M_SS_TweenPosScript DS_LeftPart=M_DS_TweenPosScript " +
			"StageAward=M_SA_TweenScaleScript UseDiamond=M_UD_TweenScaleScript ReceiveAward=M_RA_TweenScaleScript " +
			"UseHorn=M_UH_TweenScaleScript UseGrass=M_UG_TweenScaleScript SystemConfirm=M_SYC_TweenScaleScript " +
			"SystemWait=M_SW_TweenScaleScript AR_LeftTopPart=M_AR_TweenPosScript AE_LeftTopPart=M_AE_TweenPosScript " +
			"AS_LeftTopPart=M_AS_TweenPosScript AH_LeftTopPart=M_AH_TweenPosScript AT_LeftTopPart=M_AT_TweenPosScript " +
			"HEA_HegemonyAttack=M_HEA_TweenScaleScript HegemonyScore=M_HES_TweenScaleScript " +
			"HER_HegemonyRecord=M_HER_TweenScaleScript Store_LeftTopPart=M_Store_TweenPosScript " +
			"SF_LeftPart=M_SF_TweenPosScript SFM_LeftPart=M_SFM_TweenPosScript SFA_LeftPart=M_SFA_TweenPosScript " +
			"SC_LeftPart=M_SC_TweenPosScript SCM_LeftPart=M_SCM_TweenPosScript SCA_LeftPart=M_SCA_TweenPosScript " +
			"SM_LeftPart=M_SM_TweenPosScript SMR_LeftPart=M_SMR_TweenPosScript SMW_LeftPart=M_SMW_TweenPosScript " +
			"ST_LeftPart=M_ST_TweenPosScript STO_LeftPart=M_STO_TweenPosScript STS_LeftPart=M_STS_TweenPosScript " +
			"ST_NewStallLeftPart=M_ST_NewStallTweenPosition SI_LeftPart=M_SI_TweenPosScript",
			"MainPanel: MI_MasterInfo AW_ActivityWar MP_RightTop MP_RightBottom MP_LeftBottom MP_LeftTop MP_EtcTweenPos MP_BroadcastTweenPos",
			"MainPosiList*6", "CC_CreateChar",
			"-GameConfirm: GC_MessageLabel GC_ConfirmTextLabel GC_CancelTextLabel", "-GameAlert: GA_MessageLabel",
			"-UseDiamond: UD_Tips", "-ReceiveAward: RA_Name RA_Num RA_Title", "-UseHorn: UH_TipsLabel UH_BigNum UH_SmallNum",
			"-UseGrass: UG_BigNum UG_SmallNum", "-StageAward", "-HegemonyScore",
			"-SystemConfirm: SYC_Tips SYC_Btn", "-SystemWait: SW_SystemWait", "-LoadingPanel");
		// The creation screen's four weapon and four armour buttons.
		Fill(ui.CC_CreateChar, "", "CC_WeaponList*4", "CC_ArmourList*4");
		// The guide's screen-wide collider, shown while a guide runs, takes the taps beside its button.
		Fill(ui, "", "-GG_Collider");
		ui.GG_Collider.AddComponent<BoxCollider>();
		// The store's list and diamonds, and the drawn hero's detail and draw-again buttons, hidden
		// with their parts; the card draw's ring of six slots and their ground effects; the secret
		// shop, hidden until opened, with its six goods (each its own button).
		Fill(ui, "", "-Store_CenterPart: Store_ProductListPanel Store_ProductListParent", "-Store_RightTopPart: Store_DiamondNumLabel",
			"-SCD_RightPart: SCD_HeroDetailPanel", "-SCD_bottomPart: SCD_AnotherDrawBtnHigh SCD_AnotherDrawBtnLow",
			"theCardDrawedAnimManager", "-theSecretShopPanel", "-SCD_SkipAnimationBtn");
		ui.SCD_SkipAnimationBtn.AddComponent<M_SCD_SkipAnimationBtn>();
		foreach (GameObject again in new[] { ui.SCD_AnotherDrawBtnHigh, ui.SCD_AnotherDrawBtnLow })
		{
			again.AddComponent<M_SD_BuyBtnScript>();
			again.AddComponent<M_SCD_AnotherDrawBtnScript>();
		}
		Fill(ui.theCardDrawedAnimManager, "", "cardDrawedPosiList*6", "cardDrawedGroundEffectList*6");
		// The reveal's rotation clip on the ring's root: one step (1 s), ending in OnAnimFinished.
		AnimationClip step = new AnimationClip { name = "CardDrawedRotate", length = 1f };
		step.AddEvent(new AnimationEvent { functionName = "OnAnimFinished", time = step.length });
		ui.theCardDrawedAnimManager.theAnim = ui.theCardDrawedAnimManager.gameObject.AddComponent<Animation>();
		ui.theCardDrawedAnimManager.theAnim.clip = step;
		Fill(ui.theSecretShopPanel, "", "secretShopItems*6");
		foreach (SecretShopItem good in ui.theSecretShopPanel.secretShopItems) good.gameObject.AddComponent<BoxCollider>();
		// The charge panel, hidden until opened: each good's price label sits on its buy button
		// (good id 1 to 7). The first-recharge panel with its claim button and three reward slots
		// (buttons); the time-limited activity panel's three row templates (hidden), the recharge
		// row's claim button claiming through its row.
		Fill(ui, "", "-theChargePanel", "-theFirstChargePanel", "-theTimeLimitActivityPanel");
		Fill(ui.theChargePanel, "", "priceLabels*7");
		for (int i = 0; i < 7; i++) ui.theChargePanel.priceLabels[i].gameObject.AddComponent<M_ChargePanelBuyBtnScript>().id = i + 1;
		FirstChargePanel firstCharge = ui.theFirstChargePanel;
		Fill(firstCharge, "", "claimRewardBtn", "rewardsInRewardDetailPanel*3", "rewardsInRewardDetailPanelBtnScript*3", "rewardsClaimedMarkInRewardDetailPanel*3");
		firstCharge.claimRewardBtn.AddComponent<M_FirstCharge_ClaimRewardBtn>();
		foreach (FirstChargePanelRewardDetailItem slot in firstCharge.rewardsInRewardDetailPanelBtnScript) slot.gameObject.AddComponent<BoxCollider>();
		TimeLimitActivityPanrl activities = ui.theTimeLimitActivityPanel;
		Fill(activities, "", "-exchangeItemTemplate", "-rechargeItemTemplate", "-secKillItemTemplate");
		activities.exchangeItemTemplate.AddComponent<TLActivityExchangeItem>();
		activities.secKillItemTemplate.AddComponent<TLActivitySecKillItem>();
		TLActivityRechargeItem rechargeRow = activities.rechargeItemTemplate.AddComponent<TLActivityRechargeItem>();
		Fill(rechargeRow, "", "claimBtn", "rewardItems*2");
		rechargeRow.claimBtn.AddComponent<M_TLA_RechargeItemClaimRewardBtnScript>().theRechargeItem = rechargeRow;
		// The leader, equipment select, train and book screens, hidden until opened; each leader
		// slot icon (EQUIP_TYPE 0, 2 to 6) is its slot's button and holds its level label.
		Fill(ui, "", "-LD_LeftPart: LD_TitleLabel LD_NameLabel LD_LevelLabel LD_AtkLabel LD_MigLabel LD_ComLabel LD_DefLabel LD_AgiLabel LD_LuckLabel",
			"-LD_RightPart: LD_0Equip LD_2Equip LD_3Equip LD_4Equip LD_5Equip LD_6Equip",
			"LD_0Equip: LD_0EquipLvLabel", "LD_2Equip: LD_2EquipLvLabel", "LD_3Equip: LD_3EquipLvLabel",
			"LD_4Equip: LD_4EquipLvLabel", "LD_5Equip: LD_5EquipLvLabel", "LD_6Equip: LD_6EquipLvLabel",
			"-ES_LeftPart: ES_TitleLabel ES_SetSortBtn ES_SetFilterBtn", "-ES_RightPart: ES_EquipListPanel ES_EquipParent",
			"-ET_LeftPart: ET_NameLabel ET_LevelLabel ET_DescLabel ET_EquipIcon ET_Equiped ET_ATKLabel ET_AGILabel ET_COMLabel ET_DEFLabel ET_LUKLabel ET_MIGLabel",
			"-ET_RightPart: ET_OnceBtnBg ET_OnceLabel1 ET_OnceLabel2 ET_onceBtnScript ET_MultiBtnBg ET_MultiLabel1 ET_MultiLabel2 ET_multiBtnScript " +
			"ET_Ability*12 ET_AbilityDesc*12 ET_AbilityLevel*12 ET_AbilityValue*12 ET_AbilityIcon*12",
			"-EI_LeftPart: EI_TitleLabel EI_SetFilterBtn", "-EI_RightPart: EI_EquipListPanel EI_EquipParent", "-EquipDetail");
		foreach (var (slot, type) in new[] { (ui.LD_0Equip, 0), (ui.LD_2Equip, 2), (ui.LD_3Equip, 3), (ui.LD_4Equip, 4), (ui.LD_5Equip, 5), (ui.LD_6Equip, 6) })
			slot.gameObject.AddComponent<M_LD_EquipItemScript>().EquipType = (EQUIP_TYPE)type;
		// The select screen's filter is a button (its collider turns off where only one type is listed).
		ui.ES_SetFilterBtn.gameObject.AddComponent<BoxCollider>();
		// The train screen's stat labels rise through their animation (its clip is art, absent here).
		foreach (UILabel label in new[] { ui.ET_ATKLabel, ui.ET_AGILabel, ui.ET_COMLabel, ui.ET_DEFLabel, ui.ET_LUKLabel, ui.ET_MIGLabel })
		{
			label.gameObject.AddComponent<Animation>();
			label.gameObject.AddComponent<UISelfControlAttributeUp>();
		}
		// The equipment detail's labels and its twelve ability rows; each row (of the train screen
		// and of the detail) holds its desc, level, value and icon, which hide with it.
		M_ED_PanelScript detail = ui.EquipDetail.AddComponent<M_ED_PanelScript>();
		Fill(detail, "", "ED_NameLabel", "ED_LevelLabel", "ED_AgiLabel", "ED_AtkLabel", "ED_ComLabel",
			"ED_DefLabel", "ED_LuckLabel", "ED_MigLabel", "ED_DescLabel", "ED_Ability*12", "ED_AbilityDesc*12", "ED_AbilityLevel*12",
			"ED_AbilityValue*12", "ED_AbilityIcon*12");
		for (int i = 0; i < 12; i++)
		{
			foreach (Component part in new Component[] { ui.ET_AbilityDesc[i], ui.ET_AbilityLevel[i], ui.ET_AbilityValue[i], ui.ET_AbilityIcon[i] })
				part.transform.parent = ui.ET_Ability[i].transform;
			foreach (Component part in new Component[] { detail.ED_AbilityDesc[i], detail.ED_AbilityLevel[i], detail.ED_AbilityValue[i], detail.ED_AbilityIcon[i] })
				part.transform.parent = detail.ED_Ability[i].transform;
		}
		// The mail list, read and write screens, hidden until opened, with their labels and the
		// list's and rewards' parents.
		Fill(ui, "", "-SM_RightPart: SM_MailListParent SM_MailNumLabel SM_SystemMailAlert SM_UserMailAlert",
			"SM_SystemMailAlert: SM_SystemMailNumLabel", "SM_UserMailAlert: SM_UserMailNumLabel",
			"-SMR_RightPart: SMR_TitleLabel SMR_SenderNameLabel SMR_SendTimeLabel SMR_DescLabel SMR_RewardArea SMR_ReplyBtn SMR_GetRewardBtnBg",
			"SMR_ReplyBtn: SMR_ReplyBtnBg", "-SMW_RightPart: SMW_TargetIdNameLabel SMW_TitleLabel SMW_DescLabel");
		// The read screen's reply and take-reward buttons, whose colliders it turns off, hold their
		// backgrounds.
		ui.SMR_ReplyBtn.AddComponent<BoxCollider>();
		ui.SMR_ReplyBtn.AddComponent<M_SMR_ReplyBtnScript>();
		GameObject getReward = new GameObject("SMR_GetRewardBtn");
		getReward.transform.parent = ui.SMR_RightPart.transform;
		getReward.AddComponent<BoxCollider>();
		getReward.AddComponent<M_SMR_GetRewardBtnScript>();
		ui.SMR_GetRewardBtnBg.transform.parent = getReward.transform;
		// The market screens (my stalls, a player's stalls, search results, newest stalls), hidden
		// until opened, with their lists and labels; the stall type, stall and order dialogs.
		Fill(ui, "", "-ST_LeftPart", "-ST_RightPart: ST_StallListPanel ST_StallListParent ST_StallNumLabel",
			"-STO_LeftPart", "-STO_RightPart: STO_StallListPanel STO_StallListParent STO_InputLabel STO_StallNumLabel STO_StallFind",
			"-STS_LeftPart", "-STS_RightPart: STS_StallListPanel STS_StallListParent STS_PageNumLabel",
			"-ST_NewStallLeftPart", "-ST_NewStallRightPart: ST_NewStallListPanel ST_NewStallListParent",
			"-StallTypeSelect", "-StallDetail", "-StallAO");
		// The stall and order dialogs' areas, which they show by the stall's type, hold their labels.
		Fill(ui.StallDetail.AddComponent<M_StallDetail_PanelScript>(), "", "StallProvideArea: ProvideName ProvideLevel ProvideAwake",
			"StallHeroArea: RequireHeroNameLabel RequireHeroBorder RequireHeroIcon RequireAdd", "StallDiamondArea: RequireItemNumLabel");
		Fill(ui.StallAO.AddComponent<M_StallAO_PanelScript>(), "", "RequireHeroArea: RequireName RequireLevel RequireAwake AwakeSpirit LevelSpirit",
			"RequireDiamondArea: RequireDiamondDesc RequireItemNumLabel RequireDiamondLeftLabel");
		// The friend and comrade screens (list, requests, add), a friend's detail, another player's
		// details and the invitation screen, hidden until opened, with their labels and lists.
		Fill(ui, "", "-SF_LeftPart", "-SF_RightPart: SF_FriendListParent SF_FriendNumLabel SF_ApplyAlert", "SF_ApplyAlert: SF_ApplyNumLabel",
			"-SFM_LeftPart", "-SFM_RightPart: SFM_FriendMessageParent SFM_FriendMessageNumLabel",
			"-SFA_LeftPart", "-SFA_RightPart: SFA_FriendAdd SFA_FriendRecommendParent SFA_FriendNumLabel SFA_InputLabel SFA_SendReqResultLabel",
			"-SC_LeftPart", "-SC_RightPart: SC_ComradeListParent SC_ComradeNumLabel SC_ApplyAlert", "SC_ApplyAlert: SC_ApplyNumLabel",
			"-SCM_LeftPart", "-SCM_RightPart: SCM_ComradeMessageParent SCM_ComradeMessageNumLabel",
			"-SCA_LeftPart", "-SCA_RightPart: SCA_ComradeAdd SCA_ComradeRecommendParent SCA_ComradeNumLabel SCA_InputLabel SCA_SendReqResultLabel",
			"-FriendDetail: FD_NameLabel FD_LevelLabel FD_OnlineLabel FD_RemoveFriendLabel FD_AddComradeBtn",
			"FD_AddComradeBtn: FD_AddComradeLabel FD_AddComradeBtnBack", "-otherPlayerDetailPanel",
			"-SI_LeftPart: SI_Info SI_IDLabel SI_IDNameInput SI_AddRefereeBtnBg SI_FacebookBtn", "SI_IDNameInput: SI_InputLabel",
			"-SI_RightPart: SI_InviteListPanel SI_InviteListParent");
		// The detail's add button turns its collider off; another player's details show six heroes;
		// the referee's add button (hidden once a referee is set) holds its background.
		ui.FD_AddComradeBtn.AddComponent<BoxCollider>();
		Fill(ui.otherPlayerDetailPanel, "", "nameLabel", "levelLabel", "heroIconRoots*6");
		GameObject addReferee = new GameObject("SI_AddRefereeBtn");
		addReferee.transform.parent = ui.SI_LeftPart.transform;
		addReferee.AddComponent<M_SI_AddRefereeBtnScript>();
		ui.SI_AddRefereeBtnBg.transform.parent = addReferee.transform;
		// The sub-menu's six buttons (operateID 1 to 6, in order), their icons and badges.
		Fill(ui, "", "SO_OperateBtnList*6", "SO_OperateSpriteList*6", "MP_SubAlert*6", "MP_SubIcon*6", "MP_SubLabel*6");
		for (int i = 0; i < 6; i++) ui.SO_OperateBtnList[i].AddComponent<M_SO_OperateBtnScript>().operateID = i + 1;
		// The hero screens, hidden until opened: their labels, lists, and sort and line-up choosers.
		Fill(ui, "", "-HS_LeftPart: HS_TitleLabel HS_UpDownLabel HS_ShowNumRoot_HAVersion HS_ShowNumRoot_NormalVersion",
			"HS_ShowNumRoot_HAVersion: HS_ShowNumLabel", "HS_ShowNumRoot_NormalVersion: HS_ShowNumLabelInNormalShowNumRoot",
			"-HS_RightPart: HS_SetSortBtn HS_HeroParent",
			"-HD_LeftPart: HD_NameLabel HD_LevelLabel HD_AwakeTimes HD_ExpLabel HD_AtkLabel HD_MigLabel HD_HpLabel HD_DefLabel HD_AgiLabel " +
			"HD_LuckLabel HD_AtkAttributeScript HD_MigAttributeScript HD_HpAttributeScript HD_DefAttributeScript HD_AgiAttributeScript HD_LuckAttributeScript",
			"-HD_RightPart: HD_SkillName1 HD_SkillName2 HD_SkillName3 HD_SkillName4 HD_SkillName4_BriefDescription HD_SkillName5 " +
			"HD_TradeYesLabel HD_TradeNoLabel HD_TradeWaitLabel HD_TradeWaitTimeLabel",
			"-HT_LeftPart: HT_NameLabel HT_LevelLabel HT_AwakeTimes HT_ExpLabel HT_AtkLabel HT_MigLabel HT_HpLabel HT_DefLabel HT_AgiLabel " +
			"HT_TradeYesLabel HT_TradeNoLabel HT_TradeWaitLabel HT_TradeWaitTimeLabel", "-HT_RightPart: HT_NormalTrainBtnNameLabel " +
			"HT_NormalCrystalCost HT_ForceTrainBtnNameLabel HT_ForceCrystalCost HT_ForceDiamondCost",
			"-HA_LeftPart: HA_NameLabel HA_LevelLabel HA_AwakeTimes HA_SkillNameLabel HA_ExpLabel HA_AtkLabel HA_MigLabel HA_HpLabel HA_DefLabel " +
			"HA_AgiLabel HA_LuckLabel HA_TradeYesLabel HA_TradeNoLabel HA_TradeWaitLabel HA_TradeWaitTimeLabel",
			"-HA_RightPart: HA_CostGoldLabel HA_OblationInfo", "HA_OblationInfo: HA_OblationAwake HA_OblationLevel",
			"-HF_LeftPart: HF_TitleLabel HF_InPerfectModeLabel HF_UpDownLabel HF_NormalModeRoot HF_PerfectModeRoot",
			"HF_NormalModeRoot: HF_GetGoldLabelInNormalMode HF_SelectedNumLabelInNormalMode",
			"HF_PerfectModeRoot: HF_FreePerfectAwakeNumLabelInPerfectMode HF_SelectedNumLabelInPerfectMode",
			"-HF_RightPart: HF_SetSortBtn HF_HeroParent", "-HI_LeftPart: HI_TitleLabel HI_ShowNumLabel HI_UpDownLabel",
			"-HI_RightPart: HI_SetFilterBtn HI_HeroParent", "-HO_RightPart: HO_SetSortBtn", "-HL_LeftPart: HL_TitleLabel",
			"-HL_RightPart: HL_SetLineUpBtn", "HT_StarList*7", "HA_StarList*7", "LineUpPosi*6");
		// The train and awaken screens' stat labels rise through their animation (its clip is art, absent here).
		foreach (UILabel label in new[] { ui.HT_AtkLabel, ui.HT_DefLabel, ui.HT_AgiLabel, ui.HT_MigLabel, ui.HT_HpLabel,
			ui.HA_AtkLabel, ui.HA_DefLabel, ui.HA_AgiLabel, ui.HA_MigLabel, ui.HA_HpLabel, ui.HA_LuckLabel })
		{
			label.gameObject.AddComponent<Animation>();
			label.gameObject.AddComponent<UISelfControlAttributeUp>();
		}
		// The vitality and achievement panels, hidden until opened, and their row templates: each
		// row's script points back at its panel, the vitality row's jump button at its row.
		Fill(ui, "", "-theVitalityPanel", "-theAchievementPanel", "-theSeasonPanel", "-SimpleNoticeDetailPanel");
		VitalityPanel vitality = ui.theVitalityPanel;
		Fill(vitality, "", "goldBoxTemplate", "vitalItemTemplate");
		vitality.goldBoxTemplate.AddComponent<VitalityPanelGoldBox>().theRelatedVitalityPanel = vitality;
		VitalityPanelVitalityItem row = vitality.vitalItemTemplate.AddComponent<VitalityPanelVitalityItem>();
		Fill(row, "", "jumpToBtn");
		row.jumpToBtn.AddComponent<M_VitalityItemJumpBtnScript>().parentVitalityItem = row;
		AchievementPanel achievements = ui.theAchievementPanel;
		Fill(achievements, "", "tabBtns*3", "achievementItemTemplate");
		foreach (AchievementPanelTabBtn tab in achievements.tabBtns)
		{
			tab.theAchievementPanel = achievements;
			Fill(tab, "", "alertRoot: alertIcon alertNumLabel");
		}
		achievements.achievementItemTemplate.AddComponent<AchievementPanelAchievementItem>().theAchievementPanel = achievements;
		// The chapter and stage select screens, hidden until opened (the chapter's map is its
		// prefab); the stage screen's line-up (3) and level (4) sprites are their buttons, with
		// their index, beside both sides' six hero icons.
		Fill(ui, "", "-CS_Center: CS_ChapterName", "-SS_Center: SS_Stage");
		Fill(ui.SS_Stage, "", "SS_LineUp*3", "SS_LineUpBg*3", "SS_Level*4", "SS_LevelBg*4", "myHeroIconList*6", "enemyHeroIconList*6");
		for (int i = 0; i < 3; i++) ui.SS_Stage.SS_LineUp[i].gameObject.AddComponent<M_SS_SelectLineUpBtnScript>().Index = i;
		for (int i = 0; i < 4; i++) ui.SS_Stage.SS_Level[i].gameObject.AddComponent<M_SS_SelectLevelBtnScript>().Index = i;
		// A hero icon is a button (its collider turns off where the slot is empty).
		foreach (M_SS_HeroIcon icon in ui.SS_Stage.myHeroIconList.Concat(ui.SS_Stage.enemyHeroIconList)) icon.gameObject.AddComponent<BoxCollider>();
		// The big stage's award panel: two award slots for each of its (up to) four small stages,
		// each stage's claim button (with its index) on its highlight.
		Fill(ui, "", "StageAward: SA_Hero*4 SA_Item*4 SA_Equip*4 SA_GeneralClickableItem*4 SA_HeroIcon*4 SA_HeroBorder*4 SA_ItemIcon*4 " +
			"SA_EquipIcon*4 SA_HighlightRoot*4 SA_HasReceive*4 SA_Num*4 SA_Tips*4 SA_Progress*4 SA_Hero2*4 SA_Item2*4 SA_Equip2*4 " +
			"SA_GeneralClickableItem2*4 SA_HeroIcon2*4 SA_HeroBorder2*4 SA_ItemIcon2*4 SA_EquipIcon2*4 SA_Num2*4");
		for (int i = 0; i < 4; i++) ui.SA_HighlightRoot[i].AddComponent<M_SA_LevelAwardScript>().Index = i;
		// The daily stage screen, hidden until opened: its three line-ups and four difficulties
		// (rows whose collider is their button, with the 1-based formation or level), beside both
		// sides' six hero icons (buttons).
		Fill(ui, "", "-DS_Center: DS_DailyStage");
		Fill(ui.DS_DailyStage, "", "MyHeroIconList*6", "EnemyHeroIconList*6");
		Rows(ui.DS_DailyStage, "LineUpList", 3, 0);
		Rows(ui.DS_DailyStage, "LevelList", 4, 0);
		for (int i = 0; i < 3; i++) ui.DS_DailyStage.LineUpList[i].Collider.gameObject.AddComponent<M_DS_SelectLineUpBtnScript>().Index = i + 1;
		for (int i = 0; i < 4; i++) ui.DS_DailyStage.LevelList[i].Collider.gameObject.AddComponent<M_DS_SelectLevelBtnScript>().Level = i + 1;
		foreach (M_DS_HeroIconScript icon in ui.DS_DailyStage.MyHeroIconList.Concat(ui.DS_DailyStage.EnemyHeroIconList)) icon.gameObject.AddComponent<BoxCollider>();
		// The grass and energy drink dialogs' two use buttons (1 small, 2 big item).
		for (int i = 1; i <= 2; i++)
		{
			GameObject use = new GameObject("UG_UseBtn" + i);
			use.transform.parent = ui.UseGrass.transform;
			use.AddComponent<M_UG_UseBtnScript>().index = i;
			GameObject drink = new GameObject("UH_UseBtn" + i);
			drink.transform.parent = ui.UseHorn.transform;
			drink.AddComponent<M_UH_UseBtnScript>().index = i;
		}
		// The activity screens, hidden until opened: the rank board's four tabs (buttons with their
		// index); the endless and hegemony panels' three stage (opponent) rows and three line-ups
		// (buttons with their index), the endless stage icons' chapter atlases, the hegemony's five
		// stars; the treasure panel's three treasures and three stages (each its own button).
		Fill(ui, "", "-AR_CenterPart: AR_ActivityRank", "-AE_CenterPart: AE_ActivityEndless", "-AH_CenterPart: AH_ActivityHegemoney",
			"-AT_CenterPart: AT_ActivityTreasurePanel");
		Fill(ui.AR_ActivityRank, "", "RankButtonList*4", "RankButtonBgList*4");
		GameObject[] tabs = Rows(ui.AR_ActivityRank, "RankItemList", 4, 0);
		for (int i = 0; i < 4; i++) tabs[i].AddComponent<M_AR_RankBtnScript>().Index = i;
		GameObject[] endlessStages = Rows(ui.AE_ActivityEndless, "OptionItemList", 3, 0);
		GameObject[] endlessLineups = Rows(ui.AE_ActivityEndless, "LineupItemList", 3, 0);
		Fill(ui.AE_ActivityEndless, "", "ChapterAtlasList*" + StageConfig.ChapterDict.Count);
		Fill(ui.AH_ActivityHegemoney, "", "AH_StarList*5");
		GameObject[] neighbours = Rows(ui.AH_ActivityHegemoney, "OptionItemList", 3, 0);
		GameObject[] defenders = Rows(ui.AH_ActivityHegemoney, "LineupItemList", 3, 0);
		for (int i = 0; i < 3; i++)
		{
			endlessStages[i].AddComponent<M_AE_ItemBtnScript>().Index = i;
			endlessLineups[i].AddComponent<M_AE_LineupBtnScript>().Index = i;
			neighbours[i].AddComponent<M_AH_OptionBtnScript>().index = i;
			defenders[i].AddComponent<M_AH_LineupBtnScript>().Index = i;
		}
		Fill(ui.AT_ActivityTreasurePanel, "", "myPreciousItems*3", "stageOptionItems*3");
		for (int i = 0; i < 3; i++) ui.AT_ActivityTreasurePanel.stageOptionItems[i].index = i;
		// Each treasure stage row's chapter atlases, holding the icon ("x_1") that a stage's Icon
		// ("StageNN_x") names in chapter NN's atlas (the row sizes the icon by it).
		foreach (AT_StageOptionItem item in ui.AT_ActivityTreasurePanel.stageOptionItems)
		{
			Fill(item, "", "chapterAtlasList*" + StageConfig.ChapterDict.Count);
			foreach (StageConfig.SMALLSTAGE_INFO stage in StageConfig.SmallStageDict.Values)
			{
				string[] icon = stage.Icon.Split('_');
				item.chapterAtlasList[int.Parse(icon[0].Substring("Stage".Length)) - 1].spriteList.Add(new UIAtlas.Sprite { name = icon[1] + "_1" });
			}
		}
		// The hegemony attack dialog, hidden until opened: its three line-ups and its three attack
		// buttons (attack types 1 to 3); the leader's three energy pips that an attack changes.
		Fill(ui, "", "-HEA_HegemonyAttack: HegemonyAttackPanel");
		Rows(ui.HegemonyAttackPanel, "LineupItemList", 3, 0);
		for (int i = 0; i < 3; i++)
		{
			GameObject attack = new GameObject("HEA_AttackBtn" + (i + 1));
			attack.transform.parent = ui.HegemonyAttackPanel.transform;
			attack.AddComponent<M_HEA_AttackBtnScript>().attackType = i + 1;
		}
		Fill(ui.MI_MasterInfo, "", "MI_EnergyList*3");
	}

	static void TutorialScene()
	{
		MainCamera();
		UITutorialStage ui = Screen<UITutorialStage>("SystemConfirm=TS_SYC_TweenScaleScript",
			"-SystemConfirm: SYC_Tips SYC_Btn", "-SystemWait: SW_SystemWait", "-LoadingPanel");
		// The battle's blood bars and damage numbers are placed through the screen's own camera.
		ui.gameObject.AddComponent<Camera>();
		Fill(ui, "", "-GG_Collider");
		ui.GG_Collider.AddComponent<BoxCollider>();
	}

	// The simulator: the configs and models from Global (unless it lives on from an earlier scene),
	// the battle's manager, and its IMGUI screen on the camera that places the health bars.
	static void SimulatorScene()
	{
		if (GameMain.instance == null) Global();
		MainCamera();
		new GameObject("BattleManager").AddComponent<BattleManager>();
		new GameObject("SimulatorManager").AddComponent<SimulatorManager>();
		GameObject ui = new GameObject("UISimulator");
		ui.AddComponent<Camera>();
		ui.AddComponent<UISimulator>();
	}

	// SceneMain.SceneInit adds the stage's managers; LoadingManager brings the StageGUI prefab.
	static void StageScene()
	{
		MainCamera();
	}

	// ---- prefabs and shared objects ----

	// Global: the managers that live through every scene (GameMain keeps it); the channel's
	// receiver "LowerAPI" is its child, so that it lives as long (the SDK answers in every scene,
	// and a re-created GameMain asks it at once).
	static GameObject Global()
	{
		GameObject global = new GameObject("Global");
		foreach (Type t in new[] { typeof(GameMain), typeof(NetworkSys), typeof(SceneMain), typeof(LoadingManager),
			typeof(MusicManager), typeof(GameTimeManager), typeof(GuideManager) })
			global.AddComponent(t);
		new GameObject("LowerAPI").AddComponent<TaiWanReceiver>().transform.parent = global.transform;
		return global;
	}

	// The stage screen, drawn by its own camera (UIStage reads it), kept across scene loads; its
	// map part shows from the start (UIStage begins in its normal state, the fight switches).
	static GameObject StageGUI()
	{
		GameObject gui = new GameObject("StageGUI");
		gui.AddComponent<Camera>();
		gui.AddComponent<UICamera>();
		Fill(gui.AddComponent<UIStage>(),
			"PvpFight=S_PF_TweenScaleScript BossFight=S_BF_TweenScaleScript BossDetail=S_BD_TweenScaleScript " +
			"MasterLevelUp=S_ML_TweenScaleScript StageLineup=S_SL_TweenScaleScript BossScore=S_BS_TweenScaleScript " +
			"PvpScore=S_PS_TweenScaleScript EndlessScore=S_ES_TweenScaleScript TreasureScore=S_TS_TweenScaleScript " +
			"HegemonyScore=S_HS_TweenScaleScript UseHorn=S_UH_TweenScaleScript UseGrass=S_UG_TweenScaleScript " +
			"FailDetail=S_FD_TweenScaleScript BoxAward=S_BOA_TweenScaleScript TerminatorDetail=S_TD_TweenScaleScript " +
			"EncounterPlayer=S_EP_TweenScaleScript BattleRevive=S_BRE_TweenScaleScript HeroLevelUp=S_HL_TweenScaleScript " +
			"HeroRecruit=S_HR_TweenScaleScript NoticeConfirm=S_NC_TweenScaleScript GameConfirm=S_GC_TweenScaleScript " +
			"UseDiamond=S_UD_TweenScaleScript SystemConfirm=S_SYC_TweenScaleScript SystemWait=S_SW_TweenScaleScript",
			"Normal_Part: MI_MasterInfo AW_ActivityWar AI_ActivityInfo NormalMain_Left NormalMain_Right NormalMain_Center",
			"-Fight_Part: FightMain_Left FightMain_Right FightMain_Center MS_SkillState SkipBattle", "-BossHp",
			"-PvpFight: PF_PvpFight", "-BossFight: BF_BossFight", "-BossDetail: BD_BossDetail", "-MasterLevelUp: ML_LevelUp",
			"-StageLineup: SL_Lineup", "-BossScore: BS_BossScore", "-PvpScore: PS_PvpScore", "-EndlessScore: ES_EndlessScore",
			"-TreasureScore: TS_TreasureScore", "-HegemonyScore: HS_HegemonyScore", "-UseHorn: UH_TipsLabel UH_BigNum UH_SmallNum",
			"-UseGrass: UG_BigNum UG_SmallNum", "-FailDetail", "-BoxAward: BOA_Title BOA_GeneralItem",
			"-TerminatorDetail: TD_Title TD_Name TD_Level", "-EncounterPlayer: EP_Harvest EP_Name EP_Level", "-BattleRevive: BRE_Num",
			"-HeroLevelUp: HL_LevelUp", "-HeroRecruit: HR_Name HR_Atk HR_Mig HR_Def HR_Agi HR_Hp HR_Luck HR_NormalBtnName HR_CatchPosibility HR_BigBloodAlert",
			"-NoticeConfirm: NC_Tips", "-UseDiamond: UD_Tips", "-GameConfirm: GC_Tips", "-SystemConfirm: SYC_Tips SYC_Btn",
			"-SystemWait: SW_SystemWait", "-LoadingPanel");
		// The leader's three energy pips; the boss's health bar (fixed in the layout) with its
		// three energy points; the PVP panel's three defender icons; the boss detail's
		// seven ranking rows and its attack and finish buttons (shown by the boss's state); the
		// horn and grass dialogs' use buttons (index 1 the small item, 2 the big one); the boss
		// score panel's three bonus rows (friend or comrade, combo, MVP).
		UIStage ui = gui.GetComponent<UIStage>();
		Fill(ui.MI_MasterInfo, "", "MI_EnergyList*3");
		// The map part's leader and activity boxes start disabled (their Init enables them).
		ui.MI_MasterInfo.enabled = false;
		ui.AW_ActivityWar.enabled = false;
		ui.BossHp.isBossHP = true;
		Fill(ui.BossHp, "", "EnergyParentList*3", "EnergyList*3");
		Fill(ui.PF_PvpFight, "", "PF_HeroItemList*3");
		Rows(ui.BD_BossDetail, "BD_RecordList", 7, 0);
		Rows(ui.BS_BossScore, "AttackItemList", 3, 0);
		Fill(ui.BD_BossDetail, "", "BD_ForceBtn", "BD_NormalBtn", "BD_FinishBtn: BD_FinishLabel");
		ui.BD_BossDetail.BD_ForceBtn.AddComponent<S_BD_ForceBtnScript>();
		ui.BD_BossDetail.BD_NormalBtn.AddComponent<S_BD_NormalBtnScript>();
		ui.BD_BossDetail.BD_FinishBtn.AddComponent<S_BD_FinishBtnScript>();
		for (int i = 1; i <= 2; i++)
		{
			Make("UH_UseBtn" + i, typeof(S_UH_UseBtnScript), ui.UseHorn.transform, out object horn);
			((S_UH_UseBtnScript)horn).index = i;
			Make("UG_UseBtn" + i, typeof(S_UG_UseBtnScript), ui.UseGrass.transform, out object grass);
			((S_UG_UseBtnScript)grass).index = i;
		}
		// The fight's skip button (shown in stages explored before).
		ui.SkipBattle.AddComponent<S_MF_SkipBattleBtnScript>();
		// The stage line-up panel's six hero slots (each its slot's button, Pos 0 to 5), its
		// potion and close buttons.
		Fill(ui.SL_Lineup, "", "HeroPosList*6");
		for (int i = 0; i < 6; i++) ui.SL_Lineup.HeroPosList[i].gameObject.AddComponent<S_SL_PosBtnScript>().Pos = i;
		Make("SL_UseItemBtn", typeof(S_SL_UseItemScript), ui.SL_Lineup.transform, out _);
		Make("SL_CloseBtn", typeof(S_SL_CloseBtnScript), ui.SL_Lineup.transform, out _);
		// The fail detail's four choices (index 1 to 3: equipment, store, heroes; 4 gives the
		// stage up) and its close button, each with its caption (the prefab's fixed text).
		string[] captions = { "Train equipment", "Store", "Train heroes", "Give up", "Close" };
		for (int i = 0; i < captions.Length; i++)
		{
			GameObject btn = Make(i < 4 ? "FD_Item" + (i + 1) : "FD_CloseBtn", i < 4 ? typeof(S_FD_ItemScript) : typeof(S_FD_CloseBtnScript), ui.FailDetail.transform, out object script);
			if (i < 4) ((S_FD_ItemScript)script).index = i + 1;
			Make("FD_Label", typeof(UILabel), btn.transform, out object label);
			((UILabel)label).text = captions[i];
		}
		return gui;
	}

	// A chapter map: four big-stage rows of four stars, each row its big stage's button, its
	// unlock text in a box of its own (hidden where the stage is open).
	static GameObject ChapterMap(string name)
	{
		GameObject map = new GameObject(name);
		M_CS_ChapterScript chapter = map.AddComponent<M_CS_ChapterScript>();
		GameObject[] rows = Rows(chapter, "BigStageItemList", 4, 4);
		for (int i = 0; i < rows.Length; i++)
		{
			rows[i].AddComponent<M_CS_BigStageBtnScript>().index = i;
			Transform label = chapter.BigStageItemList[i].unlockInfoLabel.transform;
			GameObject box = new GameObject("UnlockInfo");
			box.transform.parent = rows[i].transform;
			label.parent = box.transform;
		}
		return map;
	}

	static GameObject HeroBlood()
	{
		GameObject bar = new GameObject("FM_HeroBlood");
		Fill(bar.AddComponent<S_FM_HeroBloodScript>(), "", "EnergyParentList*3", "EnergyList*3");
		return bar;
	}

	static GameObject BossBlood()
	{
		GameObject bar = new GameObject("FM_BossHP");
		S_FM_HeroBloodScript script = bar.AddComponent<S_FM_HeroBloodScript>();
		script.isBossHP = true;
		Fill(script, "", "EnergyParentList*3", "EnergyList*3");
		return bar;
	}

	static GameObject ModelRig(string name)
	{
		GameObject rig = new GameObject(name);
		new GameObject("ModelCamera").AddComponent<Camera>().transform.parent = rig.transform;
		new GameObject("ModelPos").transform.parent = rig.transform;
		return rig;
	}

	static GameObject MainCamera()
	{
		GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		return cam;
	}

	// An NGUI screen: "UI Root/Camera/<screen>", under the camera that sends the UI's touches.
	static T Screen<T>(string tweens, params string[] entries) where T : MonoBehaviour
	{
		GameObject root = new GameObject("UI Root");
		GameObject cam = new GameObject("Camera");
		cam.transform.parent = root.transform;
		cam.AddComponent<Camera>();
		cam.AddComponent<UICamera>();
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.parent = cam.transform;
		T screen = go.AddComponent<T>();
		Fill(screen, tweens, entries);
		return screen;
	}

	// tweens: "FIELD=SCRIPT ..."; each entry "[-]PANEL[: ITEM ...]" or "LIST*N": the panel that a
	// field refers to (hidden at the start with "-"), holding the objects of the fields ITEM, a
	// "LIST*N" being a list field of N objects.
	static void Fill(MonoBehaviour script, string tweens, params string[] entries)
	{
		foreach (string entry in tweens.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] kv = entry.Split('=');
			Place(script, kv[0], script.GetType().Assembly.GetType(kv[1]), script.transform);
		}
		foreach (string entry in entries)
		{
			string[] words = entry.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);
			string name = words[0].TrimStart('-');
			if (name.Contains('*'))
			{
				Place(script, name, null, script.transform);
				continue;
			}
			GameObject panel = Get(script, name) ?? Place(script, name, null, script.transform);
			if (entry.StartsWith("-")) panel.SetActive(false);
			for (int i = 1; i < words.Length; i++)
			{
				GameObject item = Get(script, words[i]);
				if (item != null) item.transform.parent = panel.transform;
				else Place(script, words[i], null, panel.transform);
			}
		}
	}

	static FieldInfo Field(MonoBehaviour script, string name) =>
		script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
		?? throw new MissingFieldException(script.GetType().Name, name);

	static GameObject Get(MonoBehaviour script, string name)
	{
		object v = name.Contains('*') ? null : Field(script, name).GetValue(script);
		return v as GameObject ?? (v as Component)?.gameObject;
	}

	// The object that the script's field refers to: named after it, carrying the given script
	// (else the field's type); for "LIST*N", N such objects in the list field.
	static GameObject Place(MonoBehaviour script, string name, Type type, Transform parent)
	{
		string[] nn = name.Split('*');
		FieldInfo f = Field(script, nn[0]);
		if (nn.Length == 1)
		{
			GameObject one = Make(nn[0], type ?? f.FieldType, parent, out object value);
			f.SetValue(script, value);
			return one;
		}
		Type item = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType.GetGenericArguments()[0];
		Array items = Array.CreateInstance(item, int.Parse(nn[1]));
		for (int i = 0; i < items.Length; i++)
		{
			Make(nn[0] + i, item, parent, out object value);
			items.SetValue(value, i);
		}
		f.SetValue(script, f.FieldType.IsArray ? items : Activator.CreateInstance(f.FieldType, items));
		return null;
	}

	// The list field NAME of N rows of a plain [Serializable] class (rows the inspector holds):
	// each row an object holding one object for each GameObject or component field of the row, and
	// M for each list field.
	static GameObject[] Rows(MonoBehaviour script, string name, int n, int m)
	{
		FieldInfo f = Field(script, name);
		Type type = f.FieldType.GetGenericArguments()[0];
		IList list = (IList)Activator.CreateInstance(f.FieldType);
		GameObject[] rows = new GameObject[n];
		for (int i = 0; i < n; i++)
		{
			rows[i] = new GameObject(name + i);
			rows[i].transform.parent = script.transform;
			object row = Activator.CreateInstance(type);
			foreach (FieldInfo rf in type.GetFields())
			{
				Type t = rf.FieldType;
				object value;
				if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>))
				{
					IList items = (IList)Activator.CreateInstance(t);
					for (int j = 0; j < m; j++)
					{
						Make(rf.Name + j, t.GetGenericArguments()[0], rows[i].transform, out value);
						items.Add(value);
					}
					rf.SetValue(row, items);
				}
				else if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
				{
					Make(rf.Name, t, rows[i].transform, out value);
					rf.SetValue(row, value);
				}
			}
			list.Add(row);
		}
		f.SetValue(script, list);
		return rows;
	}

	static GameObject Make(string name, Type type, Transform parent, out object value)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		value = type == typeof(GameObject) ? go : go.AddComponent(type);
		return go;
	}
}
