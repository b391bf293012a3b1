/*
 * Request carrying one ulong otherroleid in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RemoveBlackListArg
	{
		[ProtoMember(1)]
		public ulong otherroleid { get; set; }
	}
}
