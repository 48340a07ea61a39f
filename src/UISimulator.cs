/*
 * Debug battle simulator screen drawn with Unity's immediate-mode GUI. It edits data held by
 * SimulatorManager: two camps of six hero slots, each camp's master level and six equipment slots,
 * and the random seed; it can also save that data or start a battle. Awake registers the
 * singleton, Start takes the lists from the manager and fills empty ones, and the first OnGUI call
 * moves from Null to Ready. Starting switches to Fight, where no window is drawn, and hooks
 * BattleManager callbacks to per-hero health bars and pooled damage labels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UISimulator : MonoBehaviour
{
    /// <summary>
    /// Set by each Awake, so the last instance to wake is the one returned.
    /// </summary>
    protected static UISimulator sInstance;
    private SimulatorManager mSimulaterManager;
    private UI_STATE mUIState;
    private READY_STATE mReadyState;
    private string mReadyFuncName;
    /// <summary>
    /// These are the lists the manager's members gave in Start, so entries added or edited here go
    /// into those same lists.
    /// </summary>
    private List<SimulatorManager.C_HERO_DATA> mCampAHeroList;
    private List<SimulatorManager.C_HERO_DATA> mCampBHeroList;
    private SimulatorManager.C_MASTER_DATA mCampAMaster;
    private SimulatorManager.C_MASTER_DATA mCampBMaster;
    public GameObject BattlePanel;
    private GameObject BB_BloodParent;
    private Dictionary<int, S_FM_HeroBloodScript> BB_CampABloodDict;
    private Dictionary<int, S_FM_HeroBloodScript> BB_CampBBloodDict;
    private Queue<UIHurtValueScript> BB_HurtValueQueue;
    /// <summary>
    /// Window rectangles are written back from GUI.Window on each call so that dragged positions
    /// persist.
    /// </summary>
    private Rect mMainWindow = new Rect(10f, 10f, 140f, 300f);
    private Rect mCampWindow = new Rect(151f, 10f, 650f, 500f);
    private Rect mSetWindow = new Rect(151f, 10f, 300f, 200f);

    public UISimulator()
    {
    }

    public static UISimulator instance
    {
        get
        {
            return sInstance;
        }
    }

    private void Awake()
    {
        UISimulator.sInstance = this;
    }

    private void Start()
    {
        this.mSimulaterManager = SimulatorManager.instance;
        this.mUIState = UI_STATE.Null;
        this.mCampAMaster = this.mSimulaterManager.mCampAMaster;
        this.mCampBMaster = this.mSimulaterManager.mCampBMaster;
        this.mCampAHeroList = this.mSimulaterManager.mCampAHeroList;
        this.mCampBHeroList = this.mSimulaterManager.mCampBHeroList;
        // Empty hero lists get six entries built with indices 0 to 5, and empty equipment lists
        // get six blank entries; lists that already have entries are left as they are.
        if (this.mCampAHeroList.Count == 0)
        {
            for (int index = 0; index < 6; ++index)
            {
                SimulatorManager.C_HERO_DATA cHeroData = new SimulatorManager.C_HERO_DATA(index);
                this.mCampAHeroList.Add(cHeroData);
            }
        }
        if (this.mCampBHeroList.Count == 0)
        {
            for (int index = 0; index < 6; ++index)
            {
                SimulatorManager.C_HERO_DATA cHeroData = new SimulatorManager.C_HERO_DATA(index);
                this.mCampBHeroList.Add(cHeroData);
            }
        }
        if (this.mCampAMaster.EquipList.Count == 0)
        {
            for (int index = 0; index < 6; ++index)
            {
                SimulatorManager.C_EQUIP_DATA cEquipData = new SimulatorManager.C_EQUIP_DATA();
                this.mCampAMaster.EquipList.Add(cEquipData);
            }
        }
        if (this.mCampBMaster.EquipList.Count != 0)
            return;
        for (int index = 0; index < 6; ++index)
        {
            SimulatorManager.C_EQUIP_DATA cEquipData = new SimulatorManager.C_EQUIP_DATA();
            this.mCampBMaster.EquipList.Add(cEquipData);
        }
    }

    private void OnGUI()
    {
        // Null moves to Ready here and the windows appear from the next OnGUI call; Fight draws
        // nothing.
        switch (this.mUIState)
        {
            case UI_STATE.Ready:
                // Window IDs 0, 1 and 2 keep the three windows apart; which second window is drawn
                // depends on the ready sub-state.
                this.mMainWindow = GUI.Window(0, this.mMainWindow, new GUI.WindowFunction(this.ShowMainWindow), "设置");
                switch (this.mReadyState)
                {
                    case READY_STATE.CampA:
                    case READY_STATE.CampB:
                        this.mCampWindow = GUI.Window(1, this.mCampWindow, new GUI.WindowFunction(this.ShowCampWindow), this.mReadyFuncName);
                        return;
                    case READY_STATE.Set:
                        this.mSetWindow = GUI.Window(2, this.mSetWindow, new GUI.WindowFunction(this.ShowSetWindow), "设定");
                        return;
                    default:
                        return;
                }
            case UI_STATE.Null:
                this.ChangeUIState(UI_STATE.Ready);
                break;
        }
    }

    /// <summary>
    /// Entering Ready clears the sub-state and the title, leaving only the main window.
    /// </summary>
    private void ChangeUIState(UI_STATE targetState)
    {
        switch (targetState)
        {
            case UI_STATE.Ready:
                this.mReadyState = READY_STATE.Null;
                this.mReadyFuncName = string.Empty;
                break;
        }
        this.mUIState = targetState;
    }

    private void ShowMainWindow(int windowID)
    {
        if (GUI.Button(new Rect(20f, 30f, 100f, 30f), "阵营A"))
        {
            this.mReadyState = READY_STATE.CampA;
            this.mReadyFuncName = "阵营A";
            for (int index = 0; index < this.mCampAHeroList.Count; ++index)
            {
                SimulatorManager.C_HERO_DATA mCampAHero = this.mCampAHeroList[index];
                // Slots with no hero (ItemID 0) get their level and awaken count reset to 0 each
                // time the camp is opened.
                if (mCampAHero.ItemID == 0)
                {
                    mCampAHero.Level = 0;
                    mCampAHero.AwakeTimes = 0;
                }
            }
        }
        if (GUI.Button(new Rect(20f, 80f, 100f, 30f), "阵营B"))
        {
            this.mReadyState = READY_STATE.CampB;
            this.mReadyFuncName = "阵营B";
            for (int index = 0; index < this.mCampBHeroList.Count; ++index)
            {
                SimulatorManager.C_HERO_DATA mCampBHero = this.mCampBHeroList[index];
                if (mCampBHero.ItemID == 0)
                {
                    mCampBHero.Level = 0;
                    mCampBHero.AwakeTimes = 0;
                }
            }
        }
        if (GUI.Button(new Rect(20f, 130f, 100f, 30f), "设置"))
        {
            this.mReadyState = READY_STATE.Set;
        }
        if (GUI.Button(new Rect(20f, 180f, 100f, 30f), "保存"))
        {
            this.mSimulaterManager.SaveBattleData();
        }
        // The local setup runs before the manager's StartToBattle, so the BattleManager callbacks
        // are assigned first; the Fight state then hides this window, so Start cannot be pressed
        // again.
        if (!GUI.Button(new Rect(20f, 230f, 100f, 30f), "开始"))
            return;
        this.StartToBattle();
        this.mSimulaterManager.StartToBattle();
    }

    private void ShowCampWindow(int windowID)
    {
        List<SimulatorManager.C_HERO_DATA> cHeroDataList = null;
        SimulatorManager.C_MASTER_DATA cMasterData = null;
        // Any sub-state other than CampA edits camp B.
        if (this.mReadyState == READY_STATE.CampA)
        {
            cMasterData = this.mCampAMaster;
            cHeroDataList = this.mCampAHeroList;
        }
        else
        {
            cMasterData = this.mCampBMaster;
            cHeroDataList = this.mCampBHeroList;
        }
        GUI.Label(new Rect(50f, 30f, 100f, 30f), "ID");
        GUI.Label(new Rect(250f, 30f, 100f, 30f), "最大觉醒次数");
        GUI.Label(new Rect(350f, 30f, 100f, 30f), "觉醒次数");
        GUI.Label(new Rect(450f, 30f, 100f, 30f), "最大等级");
        GUI.Label(new Rect(550f, 30f, 100f, 30f), "等级");
        for (int index1 = 0; index1 < 6; ++index1)
        {
            // Rows are 50 pixels apart from y = 60, so slot row 2 is drawn at y = 160; each hero
            // is drawn on the row equal to its Set value.
            int num1 = 60 + index1 * 50;
            GUI.Label(new Rect(10f, (float) num1, 50f, 30f), (index1 + 1).ToString());
            for (int index2 = 0; index2 < cHeroDataList.Count; ++index2)
            {
                SimulatorManager.C_HERO_DATA cHeroData = cHeroDataList[index2];
                if (cHeroData.Set == index1)
                {
                    string str1 = cHeroData.ItemID != 0 ? cHeroData.ItemID.ToString() : string.Empty;
                    string str2 = GUI.TextField(new Rect(50f, (float) num1, 50f, 30f), str1);
                    int result;
                    // TryParse yields 0 for empty or non-numeric text, so clearing the field
                    // stores ItemID 0.
                    int.TryParse(str2, out result);
                    HeroConfig.HERO hero = null;
                    HeroConfig.HERO_STAR hero_star = null;
                    string name = string.Empty;
                    if (HeroConfig.HeroDict.ContainsKey(result))
                    {
                        hero = HeroConfig.HeroDict[result];
                        hero_star = HeroConfig.HeroStarDict[hero.Star];
                        name = hero.Name;
                        // Only a newly typed valid ID resets the defaults: the awaken count
                        // becomes the star's WakeTimes and the level becomes Limit + 5 × awaken
                        // count, so Limit 40 with WakeTimes 2 gives level 50.
                        if (cHeroData.ItemID != result)
                        {
                            cHeroData.AwakeTimes = hero_star.WakeTimes;
                            cHeroData.Level = hero_star.Limit + cHeroData.AwakeTimes * 5;
                        }
                    }
                    else
                        name = "不存在！";
                    // An unknown ID is still stored; only the name shows the not-found text, and
                    // both maximum columns show 0.
                    cHeroData.ItemID = result;
                    GUI.Label(new Rect(150f, (float) num1, 100f, 30f), name);
                    int num2 = 0;
                    if (hero != null)
                        num2 = hero_star.WakeTimes;
                    GUI.Label(new Rect(250f, (float) num1, 50f, 30f), num2.ToString());
                    // The awaken count and level are parsed straight into the hero's fields, and
                    // invalid text writes 0; the maximum-level column follows the awaken count
                    // currently typed.
                    int.TryParse(GUI.TextField(new Rect(350f, (float) num1, 50f, 30f), cHeroData.AwakeTimes.ToString()), out cHeroData.AwakeTimes);
                    int num3 = 0;
                    if (hero != null)
                        num3 = hero_star.Limit + cHeroData.AwakeTimes * 5;
                    GUI.Label(new Rect(450f, (float) num1, 50f, 30f), num3.ToString());
                    // A level of zero shows as an empty field rather than 0.
                    string str3 = cHeroData.Level != 0 ? cHeroData.Level.ToString() : string.Empty;
                    string s = GUI.TextField(new Rect(550f, (float) num1, 50f, 30f), str3);
                    int.TryParse(s, out cHeroData.Level);
                }
            }
        }
        GUI.Label(new Rect(50f, 360f, 100f, 30f), "主角等级");
        string s1 = GUI.TextField(new Rect(50f, 380f, 100f, 30f), cMasterData.Level.ToString());
        int.TryParse(s1, out cMasterData.Level);
        for (int index = 0; index < cMasterData.EquipList.Count; ++index)
        {
            // Equipment columns are 80 pixels apart from x = 50, so slot 5 sits at x = 450; the ID
            // and level fields show blank when 0.
            int num = 50 + index * 80;
            SimulatorManager.C_EQUIP_DATA cEquipData = cMasterData.EquipList[index];
            string str1 = cEquipData.ItemID != 0 ? cEquipData.ItemID.ToString() : string.Empty;
            string s2 = GUI.TextField(new Rect((float) num, 420f, 50f, 30f), str1);
            int.TryParse(s2, out cEquipData.ItemID);
            string str2 = cEquipData.Level != 0 ? cEquipData.Level.ToString() : string.Empty;
            string s3 = GUI.TextField(new Rect((float) num, 460f, 50f, 30f), str2);
            int.TryParse(s3, out cEquipData.Level);
        }
    }

    private void ShowSetWindow(int windowID)
    {
        GUI.Label(new Rect(20f, 50f, 50f, 30f), "种子：");
        string s = GUI.TextField(new Rect(70f, 50f, 200f, 30f), this.mSimulaterManager.mSeed.ToString());
        // Invalid text sets the seed to 0.
        int.TryParse(s, out this.mSimulaterManager.mSeed);
        if (!GUI.Button(new Rect(100f, 100f, 100f, 30f), "随机"))
            return;
        // The integer Random.Range excludes its maximum, so the seed lands between 1 and
        // int.MaxValue - 1.
        this.mSimulaterManager.mSeed = UnityEngine.Random.Range(1, int.MaxValue);
    }

    private void StartToBattle()
    {
        this.mUIState = UI_STATE.Fight;
        this.BB_BattleBloodInit();
    }

    /// <summary>
    /// Each call makes a new parent under BattlePanel and new empty dictionaries and label pool,
    /// and replaces, rather than adds to, the BattleManager callbacks.
    /// </summary>
    private void BB_BattleBloodInit()
    {
        this.BB_BloodParent = new GameObject("BB_BloodParent");
        this.BB_BloodParent.transform.parent = this.BattlePanel.transform;
        this.BB_BloodParent.transform.localPosition = Vector3.zero;
        this.BB_CampABloodDict = new Dictionary<int, S_FM_HeroBloodScript>();
        this.BB_CampBBloodDict = new Dictionary<int, S_FM_HeroBloodScript>();
        this.BB_HurtValueQueue = new Queue<UIHurtValueScript>();
        BattleManager.instance.Delegate_SendHeroInitData = new Action<SHOW_UI_HERO_INIT_DATA>(this.BB_DisposeHeroInitData);
        BattleManager.instance.Delegate_SendHeroBloodData = new Action<int, BATTLE_CAMP, long, long>(this.BB_DisposeHeroBloodData);
        BattleManager.instance.Delegate_SendHeroHurtData = new Action<SHOW_UI_HURT_INFO, GameObject>(this.BB_DisposeHeroHurtData);
        BattleManager.instance.Delegate_SendHeroEnergyData = new Action<int, BATTLE_CAMP, int>(this.BB_DisposeHeroEnergyData);
        // The show waits at its beginning for START_BATTLE, which the stage screen gives after its
        // start animation; the simulator has none, so the fight starts at once.
        BattleManager.instance.Delegate_ShowBattleStart = new Action(BattleManager.instance.START_BATTLE);
    }

    /// <summary>
    /// Creates a health bar under the shared parent and registers it by slot for its camp; any camp
    /// other than Camp_A counts as camp B. Every hero must be registered before BattleManager
    /// reports on it, because the handlers index the dictionaries directly, and Dictionary.Add
    /// throws on a repeated slot within one camp.
    /// </summary>
    public S_FM_HeroBloodScript BB_GetHeroBlood(int set, BATTLE_CAMP camp)
    {
        GameObject gameObject = HelperTools.NewUI("FM_HeroBlood");
        gameObject.transform.parent = this.BB_BloodParent.transform;
        S_FM_HeroBloodScript component = gameObject.GetComponent<S_FM_HeroBloodScript>();
        if (camp == BATTLE_CAMP.Camp_A)
            this.BB_CampABloodDict.Add(set, component);
        else
            this.BB_CampBBloodDict.Add(set, component);
        return component;
    }

    private void BB_DisposeHeroInitData(SHOW_UI_HERO_INIT_DATA data)
    {
        S_FM_HeroBloodScript fmHeroBloodScript = data.Camp != BATTLE_CAMP.Camp_A ? this.BB_CampBBloodDict[data.Set] : this.BB_CampABloodDict[data.Set];
        fmHeroBloodScript.SetBlood(data.Hp, data.FullHp);
        fmHeroBloodScript.SetEnergyThreshold(data.EnergyThreshold);
        fmHeroBloodScript.SetEnergy(data.Energy);
    }

    private void BB_DisposeHeroBloodData(int set, BATTLE_CAMP camp, long hp, long fullHp)
    {
        (camp != BATTLE_CAMP.Camp_A ? this.BB_CampBBloodDict[set] : this.BB_CampABloodDict[set]).SetBlood(hp, fullHp);
    }

    private void BB_DisposeHeroHurtData(SHOW_UI_HURT_INFO hurtInfo, GameObject fix)
    {
        S_FM_HeroBloodScript fmHeroBloodScript = hurtInfo.Camp != BATTLE_CAMP.Camp_A ? this.BB_CampBBloodDict[hurtInfo.Set] : this.BB_CampABloodDict[hurtInfo.Set];
        UIHurtValueScript hurtValueLabel = this.BB_GetHurtValueLabel();
        hurtValueLabel.ShowHurtInfo(hurtInfo.IsSkill, hurtInfo.AffectValue, hurtInfo.ShowTips);
        // The offset is x in -50..49 and y in 0..49, since the integer Range excludes its maximum;
        // bar and label share BB_BloodParent, so their local positions are in the same space.
        Vector3 vector3 = new Vector3((float) UnityEngine.Random.Range(-50, 50), (float) UnityEngine.Random.Range(0, 50), 0f);
        hurtValueLabel.transform.localPosition = fmHeroBloodScript.transform.localPosition + vector3;
    }

    private void BB_DisposeHeroEnergyData(int set, BATTLE_CAMP camp, int energy)
    {
        (camp != BATTLE_CAMP.Camp_A ? this.BB_CampBBloodDict[set] : this.BB_CampABloodDict[set]).SetEnergy(energy);
    }

    /// <summary>
    /// Reuses a queued label when one is available, otherwise creates one under the shared parent;
    /// labels come back through BB_ReturnHurtValueLabel.
    /// </summary>
    private UIHurtValueScript BB_GetHurtValueLabel()
    {
        if (this.BB_HurtValueQueue.Count > 0)
        {
            UIHurtValueScript hurtValueScript = this.BB_HurtValueQueue.Dequeue();
            hurtValueScript.gameObject.SetActive(true);
            return hurtValueScript;
        }
        GameObject gameObject = HelperTools.NewUI("SimulatorHurtValue");
        gameObject.transform.parent = this.BB_BloodParent.transform;
        return gameObject.GetComponent<UIHurtValueScript>();
    }

    /// <summary>
    /// Hides the label and queues it for reuse instead of destroying it.
    /// </summary>
    public void BB_ReturnHurtValueLabel(UIHurtValueScript hv)
    {
        hv.gameObject.SetActive(false);
        this.BB_HurtValueQueue.Enqueue(hv);
    }

    /// <summary>
    /// Null only until the first OnGUI call; Fight once Start is pressed.
    /// </summary>
    private enum UI_STATE
    {
        Null = 0,
        Ready = 1,
        Fight = 2,
    }

    /// <summary>
    /// Chooses the second window drawn in Ready: none, the seed settings, or the hero editor for
    /// camp A or B.
    /// </summary>
    private enum READY_STATE
    {
        Null = 0,
        Set = 1,
        CampA = 2,
        CampB = 3,
    }
}
