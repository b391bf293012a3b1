/*
 * A protobuf-net record with a GuildFishBuffType, a signed remaintime and an unsigned value.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildBuffData
	{
		[ProtoMember(1)]
		public GuildFishBuffType bufftype { get; set; }

		/// <summary>
		/// Signed here, while GuildFishInfo.remaintime is unsigned, so conversions between the two
		/// need care.
		/// </summary>
		[ProtoMember(2)]
		public int remaintime { get; set; }

		[ProtoMember(3)]
		public uint value { get; set; }
	}
}
