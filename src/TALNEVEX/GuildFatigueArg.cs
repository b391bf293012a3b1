/*
 * A protobuf-net request that carries an unsigned optype and a ulong roleid.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildFatigueArg
	{
		[ProtoMember(1)]
		public uint optype { get; set; }

		[ProtoMember(2)]
		public ulong roleid { get; set; }
	}
}
