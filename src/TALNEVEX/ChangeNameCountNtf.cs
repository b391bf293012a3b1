/*
 * Protobuf notice carrying one unsigned count value at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ChangeNameCountNtf
	{
		[ProtoMember(1)]
		public uint count { get; set; }
	}
}
