/*
 * Defines a protobuf-net message with nine required properties on field numbers 1 to 9: eight ints
 * sent as varints and one float, Pct, sent as four fixed bytes. Each property just reads or writes
 * its backing field. protobuf-net drives serialization from the attributes, and the extension
 * object retains fields it does not recognise so they survive a read followed by a write.
 */
namespace m
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PassiveSkillConfig")]
  public class PassiveSkillConfig : global::ProtoBuf.IExtensible
  {
    
    private int _ID;
    private int _TriggerTime;
    private int _Condition;
    private int _Operate;
    private int _Param;
    private int _TriggerID;
    private float _Pct;
    private int _Times;
    private int _EachTimes;
    /// <summary>
    /// Stays null until GetExtensionObject is asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Because IsRequired is set, a zero ID is still emitted as key 8 followed by byte 0, two bytes
    /// in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TriggerTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TriggerTime
    {
      get { return _TriggerTime; }
      set { _TriggerTime = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Condition
    {
      get { return _Condition; }
      set { _Condition = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Operate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Operate
    {
      get { return _Operate; }
      set { _Operate = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Param
    {
      get { return _Param; }
      set { _Param = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"TriggerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TriggerID
    {
      get { return _TriggerID; }
      set { _TriggerID = value; }
    }

    /// <summary>
    /// Pct is the only non-integer member: its key is (7 &lt;&lt; 3) | 5 = 61, followed by four
    /// bytes, so its size never varies with the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Pct", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float Pct
    {
      get { return _Pct; }
      set { _Pct = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Times
    {
      get { return _Times; }
      set { _Times = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"EachTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EachTimes
    {
      get { return _EachTimes; }
      set { _EachTimes = value; }
    }

    /// <summary>
    /// Explicit interface member, reachable only through an IExtensible reference, which is how
    /// protobuf-net calls it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
