/*
 * Protobuf reply with an ErrorCode, three uint values, a name string and a uint dataList; name and
 * dataList are both non-null on a newly constructed instance.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetDesignationRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
		[ProtoMember(2)]
		public uint maxPPT { get; set; }
		[ProtoMember(3)]
		public uint coverDesignationID { get; set; }
		[ProtoMember(4)]
		public uint abilityDesignationID { get; set; }
		[ProtoMember(5)]
		public string name { get; set; } = "";
		[ProtoMember(6)]
		public List<uint> dataList { get; set; } = new List<uint>();
	}
}
