/*
 * Defines four protobuf messages for random boss state, boss team rosters, team members and
 * invites. Each message encodes and decodes itself by hand through the Onemore.Protobuf streams.
 * Every optional scalar has a backing value and a presence flag. Strings, the nested PayConsume
 * and the member list count as present when non-null or non-empty. CalculateSize must run before a
 * message is written inside a parent, because the parent takes its length prefix from the child's
 * cached GetSize(). Reading goes through ReadOneField, called by ReadFrom for a top-level message
 * and by InternalReadFrom for a length-prefixed nested one.
 */
namespace TALNEVEX
{
  /// <summary>
  /// Boss snapshot with eleven optional fields numbered 1 to 11, each written only when its
  /// Specified flag is set.
  /// </summary>
  [ProtoBuf.ProtoContract]
  public sealed class RandomBossInfo : global::Onemore.Protobuf.IMessage
  {
    /// <summary>
    /// Each value is paired with a presence flag; the public setter raises the flag, and the flag
    /// alone decides whether the field is sized and written.
    /// </summary>
    uint __sceneid;
    bool __sceneidSpecified;
    
    uint __bossid;
    bool __bossidSpecified;
    
    float __maxhp;
    bool __maxhpSpecified;
    
    float __currenthp;
    bool __currenthpSpecified;
    
    uint __appeartime;
    bool __appeartimeSpecified;
    
    uint __refreshtime;
    bool __refreshtimeSpecified;
    
    bool __isdead;
    bool __isdeadSpecified;
    
    uint __entercnt;
    bool __entercntSpecified;
    
    bool __canenter;
    bool __canenterSpecified;
    
    uint __nextrefreshtime;
    bool __nextrefreshtimeSpecified;
    
    uint __guild_entercnt;
    bool __guild_entercntSpecified;
    
    [ProtoBuf.ProtoMember(1)]
    public uint sceneid
    {
      get { return __sceneid; }
      // Assigning any value, zero included, marks the field present, so sceneid = 0 still costs
      // two bytes on the wire (tag 8, then varint 0).
      set { __sceneid = value; __sceneidSpecified = true; }
    }
    /// <summary>
    /// Clearing the flag drops the field from WriteTo and CalculateSize, but the getter still
    /// returns the old value.
    /// </summary>
    public bool sceneidSpecified
    {
      get { return __sceneidSpecified; }
      set { __sceneidSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(2)]
    public uint bossid
    {
      get { return __bossid; }
      set { __bossid = value; __bossidSpecified = true; }
    }
    public bool bossidSpecified
    {
      get { return __bossidSpecified; }
      set { __bossidSpecified = value; }
    }
    
    /// <summary>
    /// Encoded as a fixed 4-byte float, so it always takes 5 bytes with its tag, whatever the
    /// value.
    /// </summary>
    [ProtoBuf.ProtoMember(3)]
    public float maxhp
    {
      get { return __maxhp; }
      set { __maxhp = value; __maxhpSpecified = true; }
    }
    public bool maxhpSpecified
    {
      get { return __maxhpSpecified; }
      set { __maxhpSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(4)]
    public float currenthp
    {
      get { return __currenthp; }
      set { __currenthp = value; __currenthpSpecified = true; }
    }
    public bool currenthpSpecified
    {
      get { return __currenthpSpecified; }
      set { __currenthpSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(5)]
    public uint appeartime
    {
      get { return __appeartime; }
      set { __appeartime = value; __appeartimeSpecified = true; }
    }
    public bool appeartimeSpecified
    {
      get { return __appeartimeSpecified; }
      set { __appeartimeSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(6)]
    public uint refreshtime
    {
      get { return __refreshtime; }
      set { __refreshtime = value; __refreshtimeSpecified = true; }
    }
    public bool refreshtimeSpecified
    {
      get { return __refreshtimeSpecified; }
      set { __refreshtimeSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(7)]
    public bool isdead
    {
      get { return __isdead; }
      set { __isdead = value; __isdeadSpecified = true; }
    }
    public bool isdeadSpecified
    {
      get { return __isdeadSpecified; }
      set { __isdeadSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(8)]
    public uint entercnt
    {
      get { return __entercnt; }
      set { __entercnt = value; __entercntSpecified = true; }
    }
    public bool entercntSpecified
    {
      get { return __entercntSpecified; }
      set { __entercntSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(9)]
    public bool canenter
    {
      get { return __canenter; }
      set { __canenter = value; __canenterSpecified = true; }
    }
    public bool canenterSpecified
    {
      get { return __canenterSpecified; }
      set { __canenterSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(10)]
    public uint nextrefreshtime
    {
      get { return __nextrefreshtime; }
      set { __nextrefreshtime = value; __nextrefreshtimeSpecified = true; }
    }
    public bool nextrefreshtimeSpecified
    {
      get { return __nextrefreshtimeSpecified; }
      set { __nextrefreshtimeSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(11)]
    public uint guild_entercnt
    {
      get { return __guild_entercnt; }
      set { __guild_entercnt = value; __guild_entercntSpecified = true; }
    }
    public bool guild_entercntSpecified
    {
      get { return __guild_entercntSpecified; }
      set { __guild_entercntSpecified = value; }
    }
    
    public void WriteTo(global::Onemore.Protobuf.OutputStream _output)
    {
      // The size cache is filled only while it is 0; a message with no present fields recomputes 0
      // on each write.
      if(_size == 0) CalculateSize();
      if (this.sceneidSpecified)
      {
        // A tag is (field number << 3) | wire type; 8 = 1 << 3 | 0 marks field 1 as a varint.
        _output.WriteTag(8);
        _output.WriteUInt32(this.__sceneid);
      }
      if (this.bossidSpecified)
      {
        _output.WriteTag(16);
        _output.WriteUInt32(this.__bossid);
      }
      if (this.maxhpSpecified)
      {
        // 29 = 3 << 3 | 5, where wire type 5 is a fixed 32-bit value, as floats use.
        _output.WriteTag(29);
        _output.WriteFloat(this.__maxhp);
      }
      if (this.currenthpSpecified)
      {
        _output.WriteTag(37);
        _output.WriteFloat(this.__currenthp);
      }
      if (this.appeartimeSpecified)
      {
        _output.WriteTag(40);
        _output.WriteUInt32(this.__appeartime);
      }
      if (this.refreshtimeSpecified)
      {
        _output.WriteTag(48);
        _output.WriteUInt32(this.__refreshtime);
      }
      if (this.isdeadSpecified)
      {
        // Bools go out as varints, so 56 = 7 << 3 | 0 is followed by a single byte, 0 or 1.
        _output.WriteTag(56);
        _output.WriteBool(this.__isdead);
      }
      if (this.entercntSpecified)
      {
        _output.WriteTag(64);
        _output.WriteUInt32(this.__entercnt);
      }
      if (this.canenterSpecified)
      {
        _output.WriteTag(72);
        _output.WriteBool(this.__canenter);
      }
      if (this.nextrefreshtimeSpecified)
      {
        _output.WriteTag(80);
        _output.WriteUInt32(this.__nextrefreshtime);
      }
      if (this.guild_entercntSpecified)
      {
        _output.WriteTag(88);
        _output.WriteUInt32(this.__guild_entercnt);
      }
    }
    
    /// <summary>
    /// Top-level decode: reads tags until ReadTag yields 0, with no length bound, so the stream
    /// must hold only this message.
    /// </summary>
    public void ReadFrom(global::Onemore.Protobuf.InputStream _input)
    {
      uint _tag = 0;
      while ((_tag = _input.ReadTag()) != 0)
      {
        ReadOneField(_input, _tag);
      }
    }
    
    /// <summary>
    /// Nested decode: a varint length comes first, and fields are read until the stream position
    /// reaches start + length, so a parent's next fields are left unread.
    /// </summary>
    internal void InternalReadFrom(global::Onemore.Protobuf.InputStream _input)
    {
      int _byteSize = _input.ReadLength();
      // Absolute end position of this message in the stream, not a count of bytes still to read.
      long _oldLimit = _input.Position + _byteSize;
      
      while (_input.Position < _oldLimit)
      {
        uint _tag = _input.ReadTag();
        
        ReadOneField(_input, _tag);
      }
    }
    
    private void ReadOneField(global::Onemore.Protobuf.InputStream _input, uint _tag)
    {
      // The wire type is used only to skip unknown fields; known field numbers are read with their
      // fixed reader whatever wire type the tag carries.
      global::Onemore.Protobuf.WireFormat.WireType _wire_type = global::Onemore.Protobuf.WireFormat.GetTagWireType(_tag);
      int _field_number = global::Onemore.Protobuf.WireFormat.GetTagFieldNumber(_tag);
      switch (_field_number)
      {
        case 1:
        {
          // Assigning through the property, not the backing field, sets sceneidSpecified, so every
          // decoded field is written back on the next WriteTo.
          this.sceneid = _input.ReadUInt32();
          break;
        }
        case 2:
        {
          this.bossid = _input.ReadUInt32();
          break;
        }
        case 3:
        {
          this.maxhp = _input.ReadFloat();
          break;
        }
        case 4:
        {
          this.currenthp = _input.ReadFloat();
          break;
        }
        case 5:
        {
          this.appeartime = _input.ReadUInt32();
          break;
        }
        case 6:
        {
          this.refreshtime = _input.ReadUInt32();
          break;
        }
        case 7:
        {
          this.isdead = _input.ReadBool();
          break;
        }
        case 8:
        {
          this.entercnt = _input.ReadUInt32();
          break;
        }
        case 9:
        {
          this.canenter = _input.ReadBool();
          break;
        }
        case 10:
        {
          this.nextrefreshtime = _input.ReadUInt32();
          break;
        }
        case 11:
        {
          this.guild_entercnt = _input.ReadUInt32();
          break;
        }
        // Unknown field numbers are consumed and dropped, so writing the message again leaves them
        // out.
        default:
        {
          _input.SkipField(_wire_type);
          break;
        }
      }
    }
    
    /// <summary>
    /// Byte count cached by the last CalculateSize; a parent reads it through GetSize for the
    /// length prefix.
    /// </summary>
    private int _size;
    public int GetSize() { return _size; }
    /// <summary>
    /// Sums one tag byte plus the payload size for each present field. Example: sceneid = 300
    /// (varint 2 bytes) gives 3, isdead gives 2 and maxhp gives 5, for a total of 10.
    /// </summary>
    public int CalculateSize()
    {
      _size = 0;
      if (this.sceneidSpecified)
      {
        // One tag byte suffices because every field number here is at most 15, and tags up to 15
        // << 3 | 7 fit in a single varint byte.
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt32Size(this.__sceneid);
      }
      if (this.bossidSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt32Size(this.__bossid);
      }
      if (this.maxhpSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeFloatSize(this.__maxhp);
      }
      if (this.currenthpSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeFloatSize(this.__currenthp);
      }
      if (this.appeartimeSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt32Size(this.__appeartime);
      }
      if (this.refreshtimeSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt32Size(this.__refreshtime);
      }
      if (this.isdeadSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeBoolSize(this.__isdead);
      }
      if (this.entercntSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt32Size(this.__entercnt);
      }
      if (this.canenterSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeBoolSize(this.__canenter);
      }
      if (this.nextrefreshtimeSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt32Size(this.__nextrefreshtime);
      }
      if (this.guild_entercntSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt32Size(this.__guild_entercnt);
      }
      return _size;
    }
  }
  
  /// <summary>
  /// Team message: a 64-bit team id and leader id, plus a repeated list of member sub-messages as
  /// field 3.
  /// </summary>
  [ProtoBuf.ProtoContract]
  public sealed class RandombossTeamInfo : global::Onemore.Protobuf.IMessage
  {
    /// <summary>
    /// The list is created once and exposed without a setter; callers fill or clear it in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::TALNEVEX.RandomBossTeamMemberInfo> __members = new global::System.Collections.Generic.List<global::TALNEVEX.RandomBossTeamMemberInfo>();
    
    ulong __teamid;
    bool __teamidSpecified;
    
    ulong __leaderid;
    bool __leaderidSpecified;
    
    
    [ProtoBuf.ProtoMember(1)]
    public ulong teamid
    {
      get { return __teamid; }
      set { __teamid = value; __teamidSpecified = true; }
    }
    public bool teamidSpecified
    {
      get { return __teamidSpecified; }
      set { __teamidSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(2)]
    public ulong leaderid
    {
      get { return __leaderid; }
      set { __leaderid = value; __leaderidSpecified = true; }
    }
    public bool leaderidSpecified
    {
      get { return __leaderidSpecified; }
      set { __leaderidSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<global::TALNEVEX.RandomBossTeamMemberInfo> members
    {
      get { return __members; }
    }
    
    /// <summary>
    /// Presence of the repeated field is purely whether the list has elements; an empty list writes
    /// nothing.
    /// </summary>
    public bool membersSpecified
    {
      get { return __members.Count > 0; }
    }
    
    public void WriteTo(global::Onemore.Protobuf.OutputStream _output)
    {
      if(_size == 0) CalculateSize();
      if (this.teamidSpecified)
      {
        _output.WriteTag(8);
        _output.WriteUInt64(this.__teamid);
      }
      if (this.leaderidSpecified)
      {
        _output.WriteTag(16);
        _output.WriteUInt64(this.__leaderid);
      }
      if (this.membersSpecified)
      {
        // Each element is written with its own tag, length and body, one record per member.
        for (int i=0; i<this.__members.Count; ++i)
        {
          // 0x1A = 26 = 3 << 3 | 2, field 3 with the length-delimited wire type.
          _output.WriteTag(0x1A);
          // The prefix is the member's cached size, set when this message's CalculateSize last
          // ran.
          _output.WriteLength(this.__members[i].GetSize());
          this.__members[i].WriteTo(_output);
        }
      }
    }
    
    public void ReadFrom(global::Onemore.Protobuf.InputStream _input)
    {
      uint _tag = 0;
      while ((_tag = _input.ReadTag()) != 0)
      {
        ReadOneField(_input, _tag);
      }
    }
    
    internal void InternalReadFrom(global::Onemore.Protobuf.InputStream _input)
    {
      int _byteSize = _input.ReadLength();
      long _oldLimit = _input.Position + _byteSize;
      
      while (_input.Position < _oldLimit)
      {
        uint _tag = _input.ReadTag();
        
        ReadOneField(_input, _tag);
      }
    }
    
    private void ReadOneField(global::Onemore.Protobuf.InputStream _input, uint _tag)
    {
      global::Onemore.Protobuf.WireFormat.WireType _wire_type = global::Onemore.Protobuf.WireFormat.GetTagWireType(_tag);
      int _field_number = global::Onemore.Protobuf.WireFormat.GetTagFieldNumber(_tag);
      switch (_field_number)
      {
        case 1:
        {
          this.teamid = _input.ReadUInt64();
          break;
        }
        case 2:
        {
          this.leaderid = _input.ReadUInt64();
          break;
        }
        case 3:
        {
          // Every occurrence of field 3 appends a new member; the list is not cleared first, so
          // decoding into a filled instance adds to its members.
          global::TALNEVEX.RandomBossTeamMemberInfo _element_instance = new global::TALNEVEX.RandomBossTeamMemberInfo();
          _element_instance.InternalReadFrom(_input);
          this.members.Add(_element_instance);
          break;
        }
        default:
        {
          _input.SkipField(_wire_type);
          break;
        }
      }
    }
    
    
    private int _size;
    public int GetSize() { return _size; }
    public int CalculateSize()
    {
      _size = 0;
      if (this.teamidSpecified)
      {
        // A 64-bit varint holds 7 bits per byte, so a teamid of 2^40 (41 bits) takes 6 bytes, plus
        // the tag byte.
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt64Size(this.__teamid);
      }
      if (this.leaderidSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt64Size(this.__leaderid);
      }
      if (this.membersSpecified)
      {
        int _repeated_member_size = 0;
        for (int i=0; i<this.__members.Count; ++i)
        {
          global::TALNEVEX.RandomBossTeamMemberInfo element = this.__members[i];
          // C# evaluates left to right, so element.CalculateSize() refreshes the child's cache
          // before GetSize() sizes the prefix. For a 12-byte member body: 1 + 12 + 1 = 14.
          _repeated_member_size += 1 + element.CalculateSize() + global::Onemore.Protobuf.OutputStream.ComputeLengthSize(element.GetSize());
        }
        _size += _repeated_member_size;
      }
      return _size;
    }
  }
  
  /// <summary>
  /// Team member record: role id, name, three numeric fields and an optional nested PayConsume as
  /// field 6.
  /// </summary>
  [ProtoBuf.ProtoContract]
  public sealed class RandomBossTeamMemberInfo : global::Onemore.Protobuf.IMessage
  {
    ulong __roleid;
    bool __roleidSpecified;
    
    /// <summary>
    /// No flag for the string: null means absent.
    /// </summary>
    string __name;
    
    uint __pro;
    bool __proSpecified;
    
    uint __level;
    bool __levelSpecified;
    
    uint __status;
    bool __statusSpecified;
    
    /// <summary>
    /// A null reference means field 6 is absent.
    /// </summary>
    global::TALNEVEX.PayConsume __pre = null;
    
    [ProtoBuf.ProtoMember(1)]
    public ulong roleid
    {
      get { return __roleid; }
      set { __roleid = value; __roleidSpecified = true; }
    }
    public bool roleidSpecified
    {
      get { return __roleidSpecified; }
      set { __roleidSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(2)]
    public string name
    {
      // Returns "" for an absent name, so only nameSpecified tells absent from empty.
      get { return __name ?? ""; }
      // Assigning null removes the field; assigning "" keeps it present, encoded as tag 18 with
      // length 0.
      set { __name = value; }
    }
    public bool nameSpecified
    {
      get { return __name != null; }
    }
    
    [ProtoBuf.ProtoMember(3)]
    public uint pro
    {
      get { return __pro; }
      set { __pro = value; __proSpecified = true; }
    }
    public bool proSpecified
    {
      get { return __proSpecified; }
      set { __proSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(4)]
    public uint level
    {
      get { return __level; }
      set { __level = value; __levelSpecified = true; }
    }
    public bool levelSpecified
    {
      get { return __levelSpecified; }
      set { __levelSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(5)]
    public uint status
    {
      get { return __status; }
      set { __status = value; __statusSpecified = true; }
    }
    public bool statusSpecified
    {
      get { return __statusSpecified; }
      set { __statusSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(6)]
    public global::TALNEVEX.PayConsume pre
    {
      get { return __pre; }
      // No flag; presence follows whether the reference is null.
      set { __pre = value; }
    }
    public bool preSpecified
    {
      get { return __pre != null; }
    }
    
    public void WriteTo(global::Onemore.Protobuf.OutputStream _output)
    {
      if(_size == 0) CalculateSize();
      if (this.roleidSpecified)
      {
        _output.WriteTag(8);
        _output.WriteUInt64(this.__roleid);
      }
      if (this.nameSpecified)
      {
        // 18 = 2 << 3 | 2, the length-delimited wire type used for strings.
        _output.WriteTag(18);
        _output.WriteString(this.__name);
      }
      if (this.proSpecified)
      {
        _output.WriteTag(24);
        _output.WriteUInt32(this.__pro);
      }
      if (this.levelSpecified)
      {
        _output.WriteTag(32);
        _output.WriteUInt32(this.__level);
      }
      if (this.statusSpecified)
      {
        _output.WriteTag(40);
        _output.WriteUInt32(this.__status);
      }
      if (this.preSpecified)
      {
        // 50 = 6 << 3 | 2 marks the nested message.
        _output.WriteTag(50);
        // The prefix uses the size cached by this member's CalculateSize, which sizes pre before
        // reading its GetSize.
        _output.WriteLength(this.__pre.GetSize());
        this.__pre.WriteTo(_output);
      }
    }
    
    public void ReadFrom(global::Onemore.Protobuf.InputStream _input)
    {
      uint _tag = 0;
      while ((_tag = _input.ReadTag()) != 0)
      {
        ReadOneField(_input, _tag);
      }
    }
    
    internal void InternalReadFrom(global::Onemore.Protobuf.InputStream _input)
    {
      int _byteSize = _input.ReadLength();
      long _oldLimit = _input.Position + _byteSize;
      
      while (_input.Position < _oldLimit)
      {
        uint _tag = _input.ReadTag();
        
        ReadOneField(_input, _tag);
      }
    }
    
    private void ReadOneField(global::Onemore.Protobuf.InputStream _input, uint _tag)
    {
      global::Onemore.Protobuf.WireFormat.WireType _wire_type = global::Onemore.Protobuf.WireFormat.GetTagWireType(_tag);
      int _field_number = global::Onemore.Protobuf.WireFormat.GetTagFieldNumber(_tag);
      switch (_field_number)
      {
        case 1:
        {
          this.roleid = _input.ReadUInt64();
          break;
        }
        case 2:
        {
          this.name = _input.ReadString();
          break;
        }
        case 3:
        {
          this.pro = _input.ReadUInt32();
          break;
        }
        case 4:
        {
          this.level = _input.ReadUInt32();
          break;
        }
        case 5:
        {
          this.status = _input.ReadUInt32();
          break;
        }
        case 6:
        {
          // An existing pre is reused, so repeated field-6 records merge into one instance instead
          // of replacing it.
          if (this.__pre == null)
            this.__pre = new global::TALNEVEX.PayConsume();
          this.__pre.InternalReadFrom(_input);
          break;
        }
        default:
        {
          _input.SkipField(_wire_type);
          break;
        }
      }
    }
    
    private int _size;
    public int GetSize() { return _size; }
    public int CalculateSize()
    {
      _size = 0;
      if (this.roleidSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt64Size(this.__roleid);
      }
      if (this.nameSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeStringSize(this.__name);
      }
      if (this.proSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt32Size(this.__pro);
      }
      if (this.levelSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt32Size(this.__level);
      }
      if (this.statusSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt32Size(this.__status);
      }
      if (this.preSpecified)
      {
        // Tag byte, then the nested body, then the varint size of its length prefix; the
        // CalculateSize call comes first so GetSize is current.
        _size += 1 + this.__pre.CalculateSize() + global::Onemore.Protobuf.OutputStream.ComputeLengthSize(this.__pre.GetSize());
      }
      return _size;
    }
  }

  /// <summary>
  /// Invite message: scene id, the inviter's 64-bit id and name, plus numeric time, count and
  /// leader fields.
  /// </summary>
  [ProtoBuf.ProtoContract]
  public sealed class RandombossInviteInfo : global::Onemore.Protobuf.IMessage
  {
    uint __sceneid;
    bool __sceneidSpecified;
    
    ulong __inviteid;
    bool __inviteidSpecified;
    
    /// <summary>
    /// Absent when null, like the member name: no separate flag.
    /// </summary>
    string __invitename;
    
    uint __time;
    bool __timeSpecified;
    
    uint __cnt;
    bool __cntSpecified;
    
    bool __isleader;
    bool __isleaderSpecified;
    
    [ProtoBuf.ProtoMember(1)]
    public uint sceneid
    {
      get { return __sceneid; }
      set { __sceneid = value; __sceneidSpecified = true; }
    }
    public bool sceneidSpecified
    {
      get { return __sceneidSpecified; }
      set { __sceneidSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(2)]
    public ulong inviteid
    {
      get { return __inviteid; }
      set { __inviteid = value; __inviteidSpecified = true; }
    }
    public bool inviteidSpecified
    {
      get { return __inviteidSpecified; }
      set { __inviteidSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(3)]
    public string invitename
    {
      get { return __invitename ?? ""; }
      set { __invitename = value; }
    }
    public bool invitenameSpecified
    {
      get { return __invitename != null; }
    }
    
    [ProtoBuf.ProtoMember(4)]
    public uint time
    {
      get { return __time; }
      set { __time = value; __timeSpecified = true; }
    }
    public bool timeSpecified
    {
      get { return __timeSpecified; }
      set { __timeSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(5)]
    public uint cnt
    {
      get { return __cnt; }
      set { __cnt = value; __cntSpecified = true; }
    }
    public bool cntSpecified
    {
      get { return __cntSpecified; }
      set { __cntSpecified = value; }
    }
    
    [ProtoBuf.ProtoMember(6)]
    public bool isleader
    {
      get { return __isleader; }
      set { __isleader = value; __isleaderSpecified = true; }
    }
    public bool isleaderSpecified
    {
      get { return __isleaderSpecified; }
      set { __isleaderSpecified = value; }
    }
    
    public void WriteTo(global::Onemore.Protobuf.OutputStream _output)
    {
      if(_size == 0) CalculateSize();
      if (this.sceneidSpecified)
      {
        _output.WriteTag(8);
        _output.WriteUInt32(this.__sceneid);
      }
      if (this.inviteidSpecified)
      {
        _output.WriteTag(16);
        // Written as a 64-bit varint under tag 16 = 2 << 3 | 0.
        _output.WriteUInt64(this.__inviteid);
      }
      if (this.invitenameSpecified)
      {
        // 26 = 3 << 3 | 2, the length-delimited wire type used for strings.
        _output.WriteTag(26);
        _output.WriteString(this.__invitename);
      }
      if (this.timeSpecified)
      {
        _output.WriteTag(32);
        _output.WriteUInt32(this.__time);
      }
      if (this.cntSpecified)
      {
        _output.WriteTag(40);
        _output.WriteUInt32(this.__cnt);
      }
      if (this.isleaderSpecified)
      {
        _output.WriteTag(48);
        _output.WriteBool(this.__isleader);
      }
    }
    
    public void ReadFrom(global::Onemore.Protobuf.InputStream _input)
    {
      uint _tag = 0;
      while ((_tag = _input.ReadTag()) != 0)
      {
        ReadOneField(_input, _tag);
      }
    }
    
    internal void InternalReadFrom(global::Onemore.Protobuf.InputStream _input)
    {
      int _byteSize = _input.ReadLength();
      long _oldLimit = _input.Position + _byteSize;
      
      while (_input.Position < _oldLimit)
      {
        uint _tag = _input.ReadTag();
        
        ReadOneField(_input, _tag);
      }
    }
    
    private void ReadOneField(global::Onemore.Protobuf.InputStream _input, uint _tag)
    {
      global::Onemore.Protobuf.WireFormat.WireType _wire_type = global::Onemore.Protobuf.WireFormat.GetTagWireType(_tag);
      int _field_number = global::Onemore.Protobuf.WireFormat.GetTagFieldNumber(_tag);
      switch (_field_number)
      {
        case 1:
        {
          this.sceneid = _input.ReadUInt32();
          break;
        }
        case 2:
        {
          this.inviteid = _input.ReadUInt64();
          break;
        }
        case 3:
        {
          // The setter stores the decoded string, so invitenameSpecified becomes true even when it
          // is empty.
          this.invitename = _input.ReadString();
          break;
        }
        case 4:
        {
          this.time = _input.ReadUInt32();
          break;
        }
        case 5:
        {
          this.cnt = _input.ReadUInt32();
          break;
        }
        case 6:
        {
          this.isleader = _input.ReadBool();
          break;
        }
        default:
        {
          _input.SkipField(_wire_type);
          break;
        }
      }
    }
    
    private int _size;
    public int GetSize() { return _size; }
    public int CalculateSize()
    {
      _size = 0;
      if (this.sceneidSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt32Size(this.__sceneid);
      }
      if (this.inviteidSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt64Size(this.__inviteid);
      }
      if (this.invitenameSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeStringSize(this.__invitename);
      }
      if (this.timeSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt32Size(this.__time);
      }
      if (this.cntSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeUInt32Size(this.__cnt);
      }
      if (this.isleaderSpecified)
      {
        _size += 1 + global::Onemore.Protobuf.OutputStream.ComputeBoolSize(this.__isleader);
      }
      return _size;
    }
  }
}
