/*
 * Request pairing a RiftFirstPassOpType with an unsigned floor, fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RiftFirstPassRewardArg
	{
		[ProtoMember(1)]
		public RiftFirstPassOpType opType { get; set; }

		[ProtoMember(2)]
		public uint floor { get; set; }
	}
}
