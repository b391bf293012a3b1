/*
 * Reply carrying a single isfreechange flag in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RegionGetRes
	{
		[ProtoMember(1)]
		public bool isfreechange { get; set; }
	}
}
