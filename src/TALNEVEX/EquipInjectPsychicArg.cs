/*
 * Protobuf request with an operatorType code, a uid and a ticketUID, sent as unsigned varint
 * fields 1 to 3.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EquipInjectPsychicArg
	{
		[ProtoMember(1)]
		public uint operatorType { get; set; }

		[ProtoMember(2)]
		public ulong uid { get; set; }

		[ProtoMember(3)]
		public ulong ticketUID { get; set; }
	}
}
