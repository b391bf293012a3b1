/*
 * Reply holding only an ErrorCode, sent as protobuf field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class UpgradeEquipRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
