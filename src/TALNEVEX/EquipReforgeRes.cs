/*
 * Protobuf reply pairing an ErrorCode with an ItemAuthentic sub-message that stays null when
 * absent.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EquipReforgeRes
	{
		[ProtoMember(1)]
		public ErrorCode errorCode { get; set; }

		[ProtoMember(2)]
		public ItemAuthentic authenticAttr { get; set; }
	}
}
