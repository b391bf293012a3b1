/*
 * Protobuf request carrying one InvHReqType value, type, as field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class InvHistoryArg
	{
		[ProtoMember(1)]
		public InvHReqType type { get; set; }
	}
}
