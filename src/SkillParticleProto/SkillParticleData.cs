/*
 * Defines the protobuf-net message contracts for skill particle data. SKILL_PARTICLES holds a list
 * of SKILL_PARTICLE, and each SKILL_PARTICLE groups PARTICLE_DATA entries for action and hit
 * effects, lists of HIT_POINT integers, an optional Orbs effect and three motion floats. Every
 * member carries a fixed tag number that ties it to its place in the serialized bytes, so tags
 * must not be renumbered or reused if existing data is to stay readable. Each class also keeps an
 * extension object so that fields it does not know are carried along.
 */
namespace SkillParticleProto
{
  #region Messages

  /// <summary>
  /// One effect entry. Every field is optional with a default, so an absent field reads back as
  /// that default: strings as empty, floats as 0 and bools as false.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PARTICLE_DATA")]
  public class PARTICLE_DATA : global::ProtoBuf.IExtensible
  {
    public PARTICLE_DATA() {}
    
    /// <summary>
    /// Starts as string.Empty, not null, matching the DefaultValue("") below. protobuf-net skips
    /// writing a value equal to its DefaultValue, so an empty string round-trips as an absent
    /// field.
    /// </summary>
    private string _partile = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"partile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string partile
    {
      get { return _partile; }
      set { _partile = value; }
    }
    private float _time;
    /// <summary>
    /// FixedSize stores the float as a 4-byte fixed32 value. Changing the DataFormat of an existing
    /// tag would make older bytes unreadable as this field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float time
    {
      get { return _time; }
      set { _time = value; }
    }
    private float _duration;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float duration
    {
      get { return _duration; }
      set { _duration = value; }
    }
    private string _socketName = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"socketName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string socketName
    {
      get { return _socketName; }
      set { _socketName = value; }
    }
    private float _offset_x;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"offset_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float offset_x
    {
      get { return _offset_x; }
      set { _offset_x = value; }
    }
    private float _offset_y;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"offset_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float offset_y
    {
      get { return _offset_y; }
      set { _offset_y = value; }
    }
    private float _offset_z;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"offset_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float offset_z
    {
      get { return _offset_z; }
      set { _offset_z = value; }
    }
    private bool _attach;
    /// <summary>
    /// Bools use the default varint encoding; false equals the DefaultValue and so is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"attach", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool attach
    {
      get { return _attach; }
      set { _attach = value; }
    }
    private bool _tremble;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tremble", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool tremble
    {
      get { return _tremble; }
      set { _tremble = value; }
    }
    private float _scope;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"scope", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float scope
    {
      get { return _scope; }
      set { _scope = value; }
    }
    private float _interval;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"interval", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float interval
    {
      get { return _interval; }
      set { _interval = value; }
    }
    private float _lastTime;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"lastTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float lastTime
    {
      get { return _lastTime; }
      set { _lastTime = value; }
    }
    /// <summary>
    /// Holds unrecognized fields met during deserialization so they are written back out on
    /// serialization. protobuf-net creates it only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a single repeated int field, so that a SKILL_PARTICLE can hold a list of integer lists
  /// through HitPointList.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"HIT_POINT")]
  public class HIT_POINT : global::ProtoBuf.IExtensible
  {
    public HIT_POINT() {}
    
    private readonly global::System.Collections.Generic.List<int> _HitPint = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Repeated field without IsPacked, so each int is written with its own tag. TwosComplement
    /// writes a plain varint, so each negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"HitPint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> HitPint
    {
      get { return _HitPint; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Effect set for one skill, identified by ID, with its action and hit particles, hit point
  /// lists, an optional Orbs effect and Orbs motion values.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"SKILL_PARTICLE")]
  public class SKILL_PARTICLE : global::ProtoBuf.IExtensible
  {
    public SKILL_PARTICLE() {}
    
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// Repeated members are get-only readonly lists. protobuf-net appends decoded items to the
    /// existing list, so merging into an object that already has entries adds to them rather than
    /// replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PARTICLE_DATA> _ActionParticleList = new global::System.Collections.Generic.List<PARTICLE_DATA>();
    [global::ProtoBuf.ProtoMember(2, Name=@"ActionParticleList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PARTICLE_DATA> ActionParticleList
    {
      get { return _ActionParticleList; }
    }
  
    private readonly global::System.Collections.Generic.List<PARTICLE_DATA> _HitParticleList = new global::System.Collections.Generic.List<PARTICLE_DATA>();
    [global::ProtoBuf.ProtoMember(3, Name=@"HitParticleList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PARTICLE_DATA> HitParticleList
    {
      get { return _HitParticleList; }
    }
  
    private readonly global::System.Collections.Generic.List<HIT_POINT> _HitPointList = new global::System.Collections.Generic.List<HIT_POINT>();
    [global::ProtoBuf.ProtoMember(4, Name=@"HitPointList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HIT_POINT> HitPointList
    {
      get { return _HitPointList; }
    }
  
    /// <summary>
    /// Unlike the string fields, Orbs defaults to null, so it stays null when the field is absent
    /// and readers must check it before use.
    /// </summary>
    private PARTICLE_DATA _Orbs;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Orbs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PARTICLE_DATA Orbs
    {
      get { return _Orbs; }
      set { _Orbs = value; }
    }
    /// <summary>
    /// Reads as an empty string when absent, following the same rule as the PARTICLE_DATA strings.
    /// </summary>
    private string _OrbsHitSocket = string.Empty;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"OrbsHitSocket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string OrbsHitSocket
    {
      get { return _OrbsHitSocket; }
      set { _OrbsHitSocket = value; }
    }
    private float _InitVelocity;
    /// <summary>
    /// InitVelocity, Acceleration and MaxVelocity are plain floats that read as 0 when absent;
    /// nothing here relates them to each other or clamps them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"InitVelocity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float InitVelocity
    {
      get { return _InitVelocity; }
      set { _InitVelocity = value; }
    }
    private float _Acceleration;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Acceleration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float Acceleration
    {
      get { return _Acceleration; }
      set { _Acceleration = value; }
    }
    private float _MaxVelocity;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"MaxVelocity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float MaxVelocity
    {
      get { return _MaxVelocity; }
      set { _MaxVelocity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Top-level container: deserializing this type reads a whole set of SKILL_PARTICLE entries at
  /// once.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"SKILL_PARTICLES")]
  public class SKILL_PARTICLES : global::ProtoBuf.IExtensible
  {
    public SKILL_PARTICLES() {}
    
    /// <summary>
    /// List order follows the order in which entries appear in the bytes. Duplicate IDs are neither
    /// merged nor checked here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SKILL_PARTICLE> _ParticleList = new global::System.Collections.Generic.List<SKILL_PARTICLE>();
    [global::ProtoBuf.ProtoMember(1, Name=@"ParticleList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SKILL_PARTICLE> ParticleList
    {
      get { return _ParticleList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    #endregion
}
