/*
 * Protobuf notice carrying one unsigned state value at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CrossGvgStateNtf
	{
		[ProtoMember(1)]
		public uint state { get; set; }
	}
}
