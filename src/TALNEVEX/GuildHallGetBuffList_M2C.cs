/*
 * A protobuf-net response that holds a single ErrorCode named ec.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildHallGetBuffList_M2C
	{
		[ProtoMember(1)]
		public ErrorCode ec { get; set; }
	}
}
