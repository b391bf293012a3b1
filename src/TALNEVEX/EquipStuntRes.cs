/*
 * Protobuf reply returning an ErrorCode together with a numeric stuntType.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EquipStuntRes
	{
		[ProtoMember(1)]
		public ErrorCode errorCode { get; set; }

		[ProtoMember(2)]
		public uint stuntType { get; set; }
	}
}
