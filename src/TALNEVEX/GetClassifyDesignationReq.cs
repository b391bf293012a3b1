/*
 * Protobuf request carrying one uint type value in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetClassifyDesignationReq
	{
		[ProtoMember(1)]
		public uint type { get; set; }
	}
}
