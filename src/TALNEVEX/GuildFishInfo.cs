/*
 * A protobuf-net message that combines an UpdateGuildFishType, a get-only list of GuildFishData,
 * an unsigned remaintime and a GuildBuffData.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildFishInfo
	{
		[ProtoMember(1)]
		public UpdateGuildFishType UpdateType { get; set; }

		/// <summary>
		/// The list is never null; deserialization appends to this instance rather than replacing
		/// it.
		/// </summary>
		[ProtoMember(2)]
		public List<GuildFishData> fishers { get; } = new List<GuildFishData>();

		[ProtoMember(3)]
		public uint remaintime { get; set; }

		/// <summary>
		/// Stays null unless it is set or present in the decoded message.
		/// </summary>
		[ProtoMember(4)]
		public GuildBuffData buff { get; set; }
	}
}
