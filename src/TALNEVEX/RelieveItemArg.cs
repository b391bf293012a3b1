/*
 * Request carrying one ulong uid in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RelieveItemArg
	{
		[ProtoMember(1)]
		public ulong uid { get; set; }
	}
}
