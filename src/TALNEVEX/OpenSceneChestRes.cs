/*
 * Protobuf reply holding one ErrorCode result in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class OpenSceneChestRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
