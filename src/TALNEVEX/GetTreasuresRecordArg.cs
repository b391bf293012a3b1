/*
 * A protobuf-net request that carries one unsigned op value at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetTreasuresRecordArg
	{
		[ProtoMember(1)]
		public uint op { get; set; }
	}
}
