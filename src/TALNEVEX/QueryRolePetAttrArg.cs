/*
 * Request carrying one unsigned type value in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QueryRolePetAttrArg
	{
		[ProtoMember(1)]
		public uint type { get; set; }
	}
}
