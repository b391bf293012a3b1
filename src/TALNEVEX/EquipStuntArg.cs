/*
 * Protobuf request carrying an opType, an equipUid and a keyID as unsigned varint fields.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EquipStuntArg
	{
		[ProtoMember(1)]
		public uint opType { get; set; }

		[ProtoMember(2)]
		public ulong equipUid { get; set; }

		[ProtoMember(3)]
		public uint keyID { get; set; }
	}
}
