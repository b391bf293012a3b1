/*
 * A protobuf-net notification that carries two unsigned values, processbar and boxmask.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildCheckinBoxNtf
	{
		[ProtoMember(1)]
		public uint processbar { get; set; }

		[ProtoMember(2)]
		public uint boxmask { get; set; }
	}
}
