/*
 * Protobuf request with one ulong roleID as field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class LeaveGuildArg
	{
		[ProtoMember(1)]
		public ulong roleID { get; set; }
	}
}
