/*
 * Request message pairing a PkReqType selector in field 1 with an unsigned index in field 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PkReqArg
	{
		[ProtoMember(1)]
		public PkReqType type { get; set; }

		[ProtoMember(2)]
		public uint index { get; set; }
	}
}
