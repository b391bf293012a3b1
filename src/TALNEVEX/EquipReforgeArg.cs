/*
 * Protobuf request naming an equipUid and opType, plus a get-only luckIndex list that
 * deserialization fills in place, so it is never null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EquipReforgeArg
	{
		[ProtoMember(1)]
		public ulong equipUid { get; set; }

		[ProtoMember(2)]
		public uint opType { get; set; }

		[ProtoMember(3)]
		public List<uint> luckIndex { get; } = new List<uint>();
	}
}
