/*
 * Declares protobuf-net message contracts for scene layout data. SCENE_DATA holds a scene name and
 * repeated STEP_INFO and BATTLE_INFO entries. BATTLE_FORMATION holds two repeated POSI_INFO lists
 * and two AOE_INFO records, each with six optional POSI_INFO sub-messages. Every number is a plain
 * int written as a two's-complement varint, every field is optional, and each class implements
 * IExtensible so that fields with unknown tags are kept through a read and re-write.
 */
using System;
using System.Collections.Generic;

namespace SceneDataProto {

/// <summary>
/// The ProtoMember numbers are the wire tags; changing or reusing one makes data written with the
/// old numbers decode into the wrong field or be dropped.
/// </summary>
[global::ProtoBuf.ProtoContract(Name="STEP_INFO")]
[Serializable]
public class STEP_INFO : global::ProtoBuf.IExtensible
{
  /// <summary>
  /// protobuf-net skips a field whose value equals its DefaultValue, so a stepID of 0 is never
  /// written and reads back as 0 from this initialiser.
  /// </summary>
  private int _stepID = default(int);
  /// <summary>
  /// TwosComplement keeps small non-negative values short, but any negative value takes ten bytes.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="stepID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int stepID
  {
    get { return _stepID; }
    set { _stepID = value; }
  }
  /// <summary>
  /// x, y and z are whole ints, so a position that needs fractions has to be scaled by the code
  /// that fills them.
  /// </summary>
  private int _x = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int x
  {
    get { return _x; }
    set { _x = value; }
  }
  private int _y = default(int);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int y
  {
    get { return _y; }
    set { _y = value; }
  }
  private int _z = default(int);
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int z
  {
    get { return _z; }
    set { _z = value; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  /// <summary>
  /// Explicit IExtensible member: protobuf-net keeps unknown fields in extensionObject, which is
  /// created only when createIfMissing is true.
  /// </summary>
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  /// <summary>
  /// Each entry holds a position (tags 1-3) followed by the ca_euler_* and ca_offset_* triples
  /// (tags 4-9), all ints that default to 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="BATTLE_INFO")]
  [Serializable]
  public class BATTLE_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Here x is tag 1, while in STEP_INFO x is tag 2, so the two layouts cannot read each other's
    /// bytes.
    /// </summary>
    private int _x = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }
    private int _y = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }
    private int _z = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }
    /// <summary>
    /// As with the position fields, zero values are not written, so an all-zero triple adds no
    /// bytes.
    /// </summary>
    private int _ca_euler_x = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="ca_euler_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ca_euler_x
    {
      get { return _ca_euler_x; }
      set { _ca_euler_x = value; }
    }
    private int _ca_euler_y = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="ca_euler_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ca_euler_y
    {
      get { return _ca_euler_y; }
      set { _ca_euler_y = value; }
    }
    private int _ca_euler_z = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="ca_euler_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ca_euler_z
    {
      get { return _ca_euler_z; }
      set { _ca_euler_z = value; }
    }
    private int _ca_offset_x = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="ca_offset_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ca_offset_x
    {
      get { return _ca_offset_x; }
      set { _ca_offset_x = value; }
    }
    private int _ca_offset_y = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="ca_offset_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ca_offset_y
    {
      get { return _ca_offset_y; }
      set { _ca_offset_y = value; }
    }
    private int _ca_offset_z = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="ca_offset_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ca_offset_z
    {
      get { return _ca_offset_z; }
      set { _ca_offset_z = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Root record: the scene name and two repeated lists.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="SCENE_DATA")]
  [Serializable]
  public class SCENE_DATA : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as string.Empty and is marked DefaultValue(""), so an empty name is not written and a
    /// missing name reads back as empty rather than null.
    /// </summary>
    private string _sceneName = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="sceneName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sceneName
    {
      get { return _sceneName; }
      set { _sceneName = value; }
    }
    /// <summary>
    /// Readonly with a getter only: protobuf-net fills a repeated field by adding to the existing
    /// list, so the property is never null, and merging into an existing instance appends to what
    /// it already holds.
    /// </summary>
    private readonly List<STEP_INFO> _stepInfoList = new List<STEP_INFO>();
    [global::ProtoBuf.ProtoMember(2, Name="stepInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<STEP_INFO> stepInfoList
    {
      get { return _stepInfoList; }
    }
  
    /// <summary>
    /// Same readonly pattern as stepInfoList; entries keep the order in which they were written.
    /// </summary>
    private readonly List<BATTLE_INFO> _battleInfoList = new List<BATTLE_INFO>();
    [global::ProtoBuf.ProtoMember(3, Name="battleInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<BATTLE_INFO> battleInfoList
    {
      get { return _battleInfoList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two-coordinate position with only x and z, used by the BATTLE_FORMATION lists and the AOE_INFO
  /// slots.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="POSI_INFO")]
  [Serializable]
  public class POSI_INFO : global::ProtoBuf.IExtensible
  {
    private int _x = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }
    /// <summary>
    /// z is tag 2 here, while BATTLE_INFO has z as tag 3, so their encodings are not
    /// interchangeable.
    /// </summary>
    private int _z = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Six independent optional sub-messages; each starts as null and stays null after decoding when
  /// its tag is absent, so readers must check each one before use.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="AOE_INFO")]
  [Serializable]
  public class AOE_INFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// DataFormat.Default on a message type writes it as a length-prefixed nested message; a null
    /// value is left out.
    /// </summary>
    private POSI_INFO _row1 = default(POSI_INFO);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="row1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public POSI_INFO row1
    {
      get { return _row1; }
      set { _row1 = value; }
    }
    private POSI_INFO _row2 = default(POSI_INFO);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="row2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public POSI_INFO row2
    {
      get { return _row2; }
      set { _row2 = value; }
    }
    private POSI_INFO _column1 = default(POSI_INFO);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="column1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public POSI_INFO column1
    {
      get { return _column1; }
      set { _column1 = value; }
    }
    private POSI_INFO _column2 = default(POSI_INFO);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="column2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public POSI_INFO column2
    {
      get { return _column2; }
      set { _column2 = value; }
    }
    private POSI_INFO _column3 = default(POSI_INFO);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="column3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public POSI_INFO column3
    {
      get { return _column3; }
      set { _column3 = value; }
    }
    private POSI_INFO _all = default(POSI_INFO);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="all", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public POSI_INFO all
    {
      get { return _all; }
      set { _all = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two side-by-side position lists plus an optional AOE_INFO for each side; the lists always
  /// exist, but the AOE records can be null.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="BATTLE_FORMATION")]
  [Serializable]
  public class BATTLE_FORMATION : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each entry is written as its own nested message under tag 1, in list order.
    /// </summary>
    private readonly List<POSI_INFO> _CampAList = new List<POSI_INFO>();
    [global::ProtoBuf.ProtoMember(1, Name="CampAList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<POSI_INFO> CampAList
    {
      get { return _CampAList; }
    }
  
    private readonly List<POSI_INFO> _CampBList = new List<POSI_INFO>();
    [global::ProtoBuf.ProtoMember(2, Name="CampBList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<POSI_INFO> CampBList
    {
      get { return _CampBList; }
    }
  
    /// <summary>
    /// Null unless it is set in code or present in the input.
    /// </summary>
    private AOE_INFO _CampAAOE = default(AOE_INFO);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="CampAAOE", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AOE_INFO CampAAOE
    {
      get { return _CampAAOE; }
      set { _CampAAOE = value; }
    }
    private AOE_INFO _CampBAOE = default(AOE_INFO);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="CampBAOE", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AOE_INFO CampBAOE
    {
      get { return _CampBAOE; }
      set { _CampBAOE = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
