/*
 * A protobuf-net message that wraps a get-only list of ulong bonusID values.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildBonusGetAllData
	{
		[ProtoMember(1)]
		public List<ulong> bonusID { get; } = new List<ulong>();
	}
}
