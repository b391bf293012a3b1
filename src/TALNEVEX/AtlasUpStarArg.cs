/*
 * Protobuf request carrying one unsigned groupid at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AtlasUpStarArg
	{
		[ProtoMember(1)]
		public uint groupid { get; set; }
	}
}
