/*
 * Request carrying one ulong friendroleid in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RemoveFriendArg
	{
		[ProtoMember(1)]
		public ulong friendroleid { get; set; }
	}
}
