/*
 * A protobuf-net wrapper around a get-only, never-null list of GuildBuffSimpleItem entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildBuffSimpleAllInfo
	{
		[ProtoMember(1)]
		public List<GuildBuffSimpleItem> buff { get; } = new List<GuildBuffSimpleItem>();
	}
}
