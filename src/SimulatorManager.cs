/*
 * Loads a saved two-camp battle setup from a protobuf file and turns it into a live simulated
 * battle scene. Awake registers the singleton and reads the file through AllReadBattleData,
 * copying the D_ wire records into the editable C_ lists and masters. Start then caches the
 * UISimulator that StartToBattle needs, so StartToBattle must run after Start. StartToBattle
 * converts the C_ records into F_ battle data, spawns the heroes and camp A's master under a fresh
 * parent object, binds each hero's health bar, hands everything to BattleManager and starts the
 * show 0.3 seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

public class SimulatorManager : MonoBehaviour
{
    #region Var

    //battle camp position
    Vector3 defalut_camera_euler = new Vector3(36.8f, 216.6f, 9.7f);
    Vector3 defalut_camera_offset = new Vector3(9.85f, 10.92f, 9.37f);


    /// <summary>
    /// Set in Awake, so it stays null until this component has awoken.
    /// </summary>
    protected static SimulatorManager sInstance;
    UISimulator mUISimulator;

    /// <summary>
    /// The editable battle setup, filled by SimulatorInit from the saved file; StartToBattle reads
    /// these and skips entries whose ItemID is 0.
    /// </summary>
    public C_MASTER_DATA mCampAMaster;
    public C_MASTER_DATA mCampBMaster;
    public List<C_HERO_DATA> mCampAHeroList;
    public List<C_HERO_DATA> mCampBHeroList;
    public GameObject mBattleParent;
    /// <summary>
    /// Random seed from the saved file, passed unchanged into F_CAMP_DATA.Seed.
    /// </summary>
    [HideInInspector]
    public int mSeed;

    #endregion

    #region BaseFunc

    public static SimulatorManager instance
    {
        get { return sInstance; }
    }

    void Awake()
    {
        sInstance = this;
        SimulatorInit();
    }

    void Start()
    {
        // Cached here rather than in Awake; StartToBattle dereferences it, so calling that before
        // Start throws a NullReferenceException.
        mUISimulator = UISimulator.instance;
        GameMain.instance.GetMasterAnim(true);
    }

    private void SimulatorInit()
    {
        ALL_BATTLE_DATA data = SimulatorManager.AllReadBattleData();
        mCampAHeroList = new List<C_HERO_DATA>();
        mCampBHeroList = new List<C_HERO_DATA>();
        for (int i = 0; i < data.CampAHeroList.Count; i++)
        {
            mCampAHeroList.Add(new C_HERO_DATA(data.CampAHeroList[i]));
        }
        for (int i = 0; i < data.CampBHeroList.Count; i++)
        {
            mCampBHeroList.Add(new C_HERO_DATA(data.CampBHeroList[i]));
        }
        mCampAMaster = new C_MASTER_DATA(data.CampAMaster);
        mCampBMaster = new C_MASTER_DATA(data.CampBMaster);
        mSeed = data.Seed;
    }
    #endregion

    #region Battle

    public void StartToBattle()
    {
        Camera.main.transform.eulerAngles = defalut_camera_euler;
        Camera.main.transform.position = defalut_camera_offset;


        // A new parent is created on each call, so every spawned actor hangs under one transform;
        // calling StartToBattle twice leaves two such objects.
        mBattleParent = new GameObject("mBattleParent");
        mBattleParent.transform.position = Vector3.zero;

        Dictionary<int, Actor> campA = new Dictionary<int, Actor>();
        Dictionary<int, Actor> campB = new Dictionary<int, Actor>();

        List<F_HERO_DATA> campAHeroList = new List<F_HERO_DATA>();
        List<F_HERO_DATA> campBHeroList = new List<F_HERO_DATA>();

        F_MASTER_DATA campAMaster;
        F_MASTER_DATA campBMaster = null;

        // A master at level 0 counts as absent, which is what a missing data file yields, so camp
        // A then fights without a leader; camp B never gets a master here.
        campAMaster = this.mCampAMaster.Level != 0 ? ConvertMasterF2C(mCampAMaster) : null;

        for (int i = 0; i < mCampAHeroList.Count; i++)
        {
            C_HERO_DATA c = mCampAHeroList[i];
            // ItemID 0 marks an empty slot. The list index i, not the count of kept heroes,
            // becomes the card's InstanceID, so a list of [empty, hero 12] gives that hero
            // InstanceID 1.
            if (c.ItemID == 0) continue;
            campAHeroList.Add(ConvertHeroF2C(c, i));
        }

        for (int i = 0; i < mCampBHeroList.Count; i++)
        {
            C_HERO_DATA c = mCampBHeroList[i];
            if (c.ItemID == 0) continue;
            campBHeroList.Add(ConvertHeroF2C(c, i));
        }

        Camera uiCamera = mUISimulator.camera;
        Camera bg = Camera.main;

        for (int i = 0; i < campAHeroList.Count; i++)
        {
            F_HERO_DATA hData = campAHeroList[i];
            Actor a = GameMain.instance.NewHero(hData.Card.ItemID, hData.Card.InstanceID, ACTOR_STATUS.Fight);
            // Set is the zero-based formation slot: Set 0 is named A_1 and placed at
            // FormationConfig.CampAList[0]. Dictionary.Add throws if two heroes share a Set.
            a.Self_Tf.name = "A_" + (hData.Set + 1);
            a.Self_Tf.parent = mBattleParent.transform;
            // Camp A gets -90 degrees of yaw and camp B +90, so the two camps face each other.
            a.Self_Tf.eulerAngles = new Vector3(0, -90, 0);
            a.Self_Tf.position = HelperTools.GetGroundPoint(FormationConfig.CampAList[hData.Set]);
            campA.Add(hData.Set, a);

            // The health bar is looked up by slot and camp, then bound to the actor's mFxTop and
            // to both the UI and scene cameras.
            S_FM_HeroBloodScript hScript = mUISimulator.BB_GetHeroBlood(hData.Set, BATTLE_CAMP.Camp_A);
            hScript.Init(a.mFxTop, uiCamera, bg, hData.Card);
        }

        for (int i = 0; i < campBHeroList.Count; i++)
        {
            F_HERO_DATA hData = campBHeroList[i];
            Actor a = GameMain.instance.NewHero(hData.Card.ItemID, hData.Card.InstanceID, ACTOR_STATUS.Fight);
            a.Self_Tf.name = "B_" + (hData.Set + 1);
            a.Self_Tf.parent = mBattleParent.transform;
            a.Self_Tf.eulerAngles = new Vector3(0, 90, 0);
            a.Self_Tf.position = HelperTools.GetGroundPoint(FormationConfig.CampBList[hData.Set]);
            campB.Add(hData.Set, a);

            S_FM_HeroBloodScript hScript = mUISimulator.BB_GetHeroBlood(hData.Set, BATTLE_CAMP.Camp_B);
            hScript.Init(a.mFxTop, uiCamera, bg, hData.Card);
        }
        MasterActor mActorA = null;
        if (campAMaster != null)
        {
            // The model comes from the equipment whose ID ConvertMasterF2C stored in EquippedIDs
            // slot 4, the value in slot 0 is passed as NewMaster's second argument, and the master
            // stands at entry 6 of camp A's formation list.
            string sModel = EquipConfig.EquipDict[campAMaster.Weapons.EquippedIDs[4]].Model;
            int sEquipLV = campAMaster.Weapons.EquippedIDs[0];
            mActorA = GameMain.instance.NewMaster(campAMaster.ID, sEquipLV, true, sModel, ACTOR_STATUS.Fight);
            mActorA.Self_Tf.name = "Leader_A";
            mActorA.Self_Tf.parent = mBattleParent.transform;
            mActorA.Self_Tf.eulerAngles = new Vector3(0, -90, 0);
            mActorA.Self_Tf.position = HelperTools.GetGroundPoint(FormationConfig.CampAList[6]);
        }


        F_CAMP_DATA f = new F_CAMP_DATA();
        f.BattleType = BATTLE_TYPE.PVE_Type;
        f.Seed = mSeed;
        f.CampAHeroList = campAHeroList;
        f.CampBHeroList = campBHeroList;
        f.CampAMaster = campAMaster;
        f.CampBMaster = campBMaster;
        f.CampABasePct = 100;
        f.CampBBasePct = 100;
        // The force percentages multiply the base ones (BattleLogic.DataInit); left at 0 they gave
        // every hero 0 health. 100 is no bonus, as the stages set it.
        f.CampAForcePct = 100;
        f.CampBForcePct = 100;

        // Camp B's master actor is passed as null, matching campBMaster.
        BattleManager.instance.Init(campA, campB, mActorA, null, mBattleParent, f);

        // The coroutine is started by name, so renaming WaitStartBattle breaks this call without
        // any compile error.
        StartCoroutine("WaitStartBattle");
    }

    IEnumerator WaitStartBattle()
    {
        // START_SHOW runs 0.3 seconds after Init instead of in the same frame.
        yield return new WaitForSeconds(0.3f);
        BattleManager.instance.START_SHOW();
    }

    /// <summary>
    /// Builds a battle hero from a slot record: the card takes the list index as InstanceID plus
    /// the item, level and awake count, and Set stays the formation slot.
    /// </summary>
    private F_HERO_DATA ConvertHeroF2C(C_HERO_DATA c, int index)
    {
        C_Card card = new C_Card();
        card.InstanceID = index;
        card.ItemID = c.ItemID;
        card.Level = c.Level;
        card.AwakeTime = c.AwakeTimes;
        F_HERO_DATA f = new F_HERO_DATA(c.Set, -1, card, 1);
        return f;
    }

    /// <summary>
    /// Builds camp A's master from its level and equipment. Each non-empty item joins the weapon
    /// list, and its ID is written into EquippedIDs at the index of its equipment Type, so a second
    /// item of the same Type replaces the first in that slot while both stay in the list.
    /// Properties start as an empty PROPERTY_VALUE.
    /// </summary>
    private F_MASTER_DATA ConvertMasterF2C(C_MASTER_DATA m)
    {
        C_Weapons weapons = new C_Weapons();
        for (int i = 0; i < m.EquipList.Count;i++ )
        {
            C_EQUIP_DATA e = m.EquipList[i];
            if (e.ItemID == 0) continue;
            C_Weapon sWeaponConfig = new C_Weapon();
            sWeaponConfig.ItemID = e.ItemID;
            sWeaponConfig.LV = e.Level;
            sWeaponConfig.Equipped = true;
            EquipConfig.EQUIP equipData = EquipConfig.EquipDict[e.ItemID];
            weapons.EquippedIDs[(int)(equipData.Type)] = sWeaponConfig.ItemID;
            weapons.Weapons.Add(sWeaponConfig);
        }
        PROPERTY_VALUE pv = new PROPERTY_VALUE();
        F_MASTER_DATA f = new F_MASTER_DATA(0, m.Level, true, weapons, pv, 0, true);
        return f;
    }

    #endregion

    #region Utilty
    /// <summary>
    /// 判断是否最终觉醒
    /// </summary>
    private bool IsCardFinalAwake(int itemID, int awakeTimes)
    {
        // Looks up the hero's star rank, then that rank's WakeTimes; with WakeTimes 3, an awake
        // count of 3 or more returns true and 2 returns false.
        HeroConfig.HERO config = HeroConfig.HeroDict[itemID];
        HeroConfig.HERO_STAR starConfig = HeroConfig.HeroStarDict[config.Star];
        return awakeTimes >= starConfig.WakeTimes;
    }
    #endregion

    #region File Write/Read

    /// <summary>
    /// The ProtoMember numbers identify fields in simulatorData.bytes, so changing one stops
    /// existing files from reading back into that property; IsRequired makes protobuf-net write the
    /// field even when it holds its default value.
    /// </summary>
    [ProtoContract]
    public class D_HERO_DATA
    {
        /// <summary>
        /// protobuf-net uses this parameterless constructor to create the object while reading.
        /// </summary>
        public D_HERO_DATA() { }
        [ProtoMember(1, IsRequired = true)]
        public int Set { get; set; }
        [ProtoMember(2, IsRequired = true)]
        public int ItemID { get; set; }
        [ProtoMember(3, IsRequired = true)]
        public int AwakeTimes { get; set; }
        [ProtoMember(4, IsRequired = true)]
        public int Level { get; set; }

    }

    [ProtoContract]
    public class D_EQUIP_DATA
    {
        public D_EQUIP_DATA() { }
        [ProtoMember(1, IsRequired = true)]
        public int ItemID { get; set; }

        [ProtoMember(2, IsRequired = true)]
        public int Level { get; set; }
    }

    [ProtoContract]
    public class D_MASTER_DATA
    {
        public D_MASTER_DATA() { }

        [ProtoMember(1, IsRequired = true)]
        public int Level { get; set; }

        [ProtoMember(2, IsRequired = true)]
        public List<D_EQUIP_DATA> EquipList { get; set; }
    }

    [ProtoContract]
    public class ALL_BATTLE_DATA
    {
        public ALL_BATTLE_DATA() { }

        [ProtoMember(1, IsRequired = true)]
        public D_MASTER_DATA CampAMaster { get; set; }
        [ProtoMember(2, IsRequired = true)]
        public D_MASTER_DATA CampBMaster { get; set; }
        [ProtoMember(3, IsRequired = true)]
        public List<D_HERO_DATA> CampAHeroList { get; set; }
        [ProtoMember(4, IsRequired = true)]
        public List<D_HERO_DATA> CampBHeroList { get; set; }
        [ProtoMember(5, IsRequired = true)]
        public int Seed { get; set; }
    }

    /// <summary>
    /// Editable slot record; the int constructor makes an empty slot with ItemID 0, which
    /// StartToBattle skips.
    /// </summary>
    public class C_HERO_DATA
    {
        public int Set;
        public int ItemID;
        public int AwakeTimes;
        public int Level;

        public C_HERO_DATA(int set)
        {
            Set = set;
            ItemID = 0;
            AwakeTimes = 0;
            Level = 0;
        }

        public C_HERO_DATA(D_HERO_DATA data)
        {
            Set = data.Set;
            ItemID = data.ItemID;
            AwakeTimes = data.AwakeTimes;
            Level = data.Level;
        }
    }

    public class C_EQUIP_DATA
    {
        public int ItemID;
        public int Level;

        public C_EQUIP_DATA(D_EQUIP_DATA data)
        {
            ItemID = data.ItemID;
            Level = data.Level;
        }
        public C_EQUIP_DATA()
        {
            ItemID = 0;
            Level = 0;
        }
    }

    public class C_MASTER_DATA
    {
        public int Level;
        public List<C_EQUIP_DATA> EquipList;

        /// <summary>
        /// Throws if data.EquipList is null, which is why AllReadBattleData fills every list before
        /// this runs.
        /// </summary>
        public C_MASTER_DATA(D_MASTER_DATA data)
        {
            Level = data.Level;
            EquipList = new List<C_EQUIP_DATA>();
            for (int i = 0; i < data.EquipList.Count; i++)
            {
                D_EQUIP_DATA d = data.EquipList[i];
                EquipList.Add(new C_EQUIP_DATA(d));
            }
        }
    }

    private static ALL_BATTLE_DATA AllReadBattleData()
    {
        ALL_BATTLE_DATA data = new ALL_BATTLE_DATA();
        // In the Editor, Application.dataPath is the project's Assets folder, so the file is read
        // from there.
        string url = Application.dataPath + "/EditorConfig/BattleSimulatorData/simulatorData.bytes";

        if (System.IO.File.Exists(url))
        {
            System.IO.Stream fs = System.IO.File.OpenRead(url);
            data = ProtoBuf.Serializer.Deserialize<ALL_BATTLE_DATA>(fs);
            // protobuf-net leaves an empty repeated field null, so the lists are made non-null
            // before C_MASTER_DATA and SimulatorInit iterate them.
            if (data.CampAMaster.EquipList == null) data.CampAMaster.EquipList = new List<D_EQUIP_DATA>();
            if (data.CampBMaster.EquipList == null) data.CampBMaster.EquipList = new List<D_EQUIP_DATA>();
            if (data.CampAHeroList == null) data.CampAHeroList = new List<D_HERO_DATA>();
            if (data.CampBHeroList == null) data.CampBHeroList = new List<D_HERO_DATA>();
            fs.Dispose();
            fs.Close();
        }
        else
        {
            // Without a file both masters get level 0 and both hero lists stay empty, so
            // StartToBattle spawns no heroes and gives camp A no master.
            data.CampAMaster = new D_MASTER_DATA();
            data.CampAMaster.EquipList = new List<D_EQUIP_DATA>();
            data.CampBMaster = new D_MASTER_DATA();
            data.CampBMaster.EquipList = new List<D_EQUIP_DATA>();
            data.CampAHeroList = new List<D_HERO_DATA>();
            data.CampBHeroList = new List<D_HERO_DATA>();
            data.Seed = 0;
        }

        return data;
    }

    private static void AllWriteBattleData(C_MASTER_DATA campAMaster, C_MASTER_DATA campBMaster, List<C_HERO_DATA> campAHeroList, List<C_HERO_DATA> campBHeroList, int seed)
    {
    }

    /// <summary>
    /// Builds a wire record from an editable one, the reverse of the C_HERO_DATA(D_HERO_DATA)
    /// constructor.
    /// </summary>
    private static D_HERO_DATA Convert_HERODATA_D2C(C_HERO_DATA data)
    {
        return new D_HERO_DATA()
        {
            Set = data.Set,
            ItemID = data.ItemID,
            AwakeTimes = data.AwakeTimes,
            Level = data.Level
        };
    }

    private static D_EQUIP_DATA Convert_EQUIPDATA_D2C(C_EQUIP_DATA data)
    {
        return new D_EQUIP_DATA()
        {
            ItemID = data.ItemID,
            Level = data.Level
        };
    }

    /// <summary>
    /// Copies the level and converts each equipment entry in order, empty entries with ItemID 0
    /// included.
    /// </summary>
    private static D_MASTER_DATA Convert_MASTERDATA_D2C(C_MASTER_DATA data)
    {
        D_MASTER_DATA d = new D_MASTER_DATA();
        d.EquipList = new List<D_EQUIP_DATA>();
        d.Level = data.Level;
        for (int i = 0; i < data.EquipList.Count; i++)
        {
            D_EQUIP_DATA e = Convert_EQUIPDATA_D2C(data.EquipList[i]);
            d.EquipList.Add(e);
        }
        return d;
    }

    public void SaveBattleData()
    {
    }
    #endregion
}
