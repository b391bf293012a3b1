/*
 * An empty protobuf-net client-to-server contract with no fields.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildSchoolHallGetRankList_C2M
	{
	}
}
