/*
 * A protobuf-net record that holds a single ulong lauch_role_id at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildCampPartyReqInfo
	{
		[ProtoMember(1)]
		public ulong lauch_role_id { get; set; }
	}
}
