/*
 * Protobuf reply with an ErrorCode ret and a NewDragonTopInfo sub-message, null when absent.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetNewDragonTopInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode ret { get; set; }

		[ProtoMember(2)]
		public NewDragonTopInfo dragoninfo { get; set; }
	}
}
