/*
 * Protobuf-net message holding a single unsigned joincount in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PkExtraData
	{
		[ProtoMember(1)]
		public uint joincount { get; set; }
	}
}
