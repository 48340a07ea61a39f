// Stand-in for the Unity project's scene files and for the prefabs whose content code relies on
// (Global, StageGUI, the model rigs): each scene's root objects by name with the project's scripts
// on them. Inspector references are left null (the engine gives them blank placeholders), except
// what a placeholder cannot know:
// - the tweens: where a screen's field is typed UIBaseTweenPos/UIBaseTweenScale, the scene's
//   object carries the screen's own subclass (its TriggerAction calls the screen back), listed
//   per screen as "FIELD=SCRIPT";
// - the dialogs: a panel that starts hidden ("-PANEL") or holds some of the screen's labels
//   ("PANEL: FIELD FIELD"), so that they show and hide with it;
// - the lists that code indexes up to a fixed count ("LIST*N": N objects).
using System;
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
		// ReloginManager re-creates Global from here; LoadingManager makes the stage screen.
		Engine.RegisterPrefab(GameDefine.SystemPath + "Global", Global);
		Engine.RegisterPrefab(GameDefine.UIPrefabPath + "StageGUI", StageGUI);
		// The main screen's two hero-model rigs, whose camera and anchor UIMain finds by name.
		Engine.RegisterPrefab(GameDefine.UIPrefabPath + "ModelCameraPrefab", () => ModelRig("ModelCameraPrefab"));
		Engine.RegisterPrefab(GameDefine.UIPrefabPath + "ModelCameraPrefab2", () => ModelRig("ModelCameraPrefab2"));
		// The leader's animation clips, which GameMain collects by index (MasterAnimConfig): blank.
		Engine.RegisterPrefab(GameDefine.SceneObjPath + "MasterAnimation_Male", () => ClipHolder("MasterAnimation_Male"));
		Engine.RegisterPrefab(GameDefine.SceneObjPath + "MasterAnimation_Female", () => ClipHolder("MasterAnimation_Female"));
	}

	static GameObject ClipHolder(string name)
	{
		GameObject go = new GameObject(name);
		Animation animation = go.AddComponent<Animation>();
		for (int i = 0; i < 9; i++) animation.AddClip(new AnimationClip { name = "Clip" + i }, "Clip" + i);
		return go;
	}

	// The stage scenes are the SmallStage table's Scene column, read once GameMain loaded the configs.
	public static void RegisterStages()
	{
		foreach (StageConfig.SMALLSTAGE_INFO info in StageConfig.SmallStageDict.Values)
			if (!string.IsNullOrEmpty(info.Scene)) Engine.RegisterScene(info.Scene, StageScene);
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
	}

	static void TutorialScene()
	{
		MainCamera();
		Screen<UITutorialStage>("SystemConfirm=TS_SYC_TweenScaleScript",
			"-SystemConfirm: SYC_Tips SYC_Btn", "-SystemWait: SW_SystemWait", "-LoadingPanel");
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

	// The stage screen, drawn by its own camera (UIStage reads it), kept across scene loads.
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
			"-Normal_Part: MI_MasterInfo AW_ActivityWar AI_ActivityInfo NormalMain_Left NormalMain_Right NormalMain_Center",
			"-Fight_Part: FightMain_Left FightMain_Right FightMain_Center MS_SkillState", "-BossHp",
			"-PvpFight: PF_PvpFight", "-BossFight: BF_BossFight", "-BossDetail: BD_BossDetail", "-MasterLevelUp: ML_LevelUp",
			"-StageLineup: SL_Lineup", "-BossScore: BS_BossScore", "-PvpScore: PS_PvpScore", "-EndlessScore: ES_EndlessScore",
			"-TreasureScore: TS_TreasureScore", "-HegemonyScore: HS_HegemonyScore", "-UseHorn: UH_TipsLabel UH_BigNum UH_SmallNum",
			"-UseGrass: UG_BigNum UG_SmallNum", "-FailDetail", "-BoxAward: BOA_Title BOA_GeneralItem",
			"-TerminatorDetail: TD_Title TD_Name TD_Level", "-EncounterPlayer: EP_Harvest EP_Name EP_Level", "-BattleRevive: BRE_Num",
			"-HeroLevelUp: HL_LevelUp", "-HeroRecruit: HR_Name HR_Atk HR_Mig HR_Def HR_Agi HR_Hp HR_Luck HR_NormalBtnName",
			"-NoticeConfirm: NC_Tips", "-UseDiamond: UD_Tips", "-GameConfirm: GC_Tips", "-SystemConfirm: SYC_Tips SYC_Btn",
			"-SystemWait: SW_SystemWait", "-LoadingPanel");
		return gui;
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

	static GameObject Make(string name, Type type, Transform parent, out object value)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		value = type == typeof(GameObject) ? go : go.AddComponent(type);
		return go;
	}
}
