/*
 * An empty protobuf-net client-to-server contract with no fields.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildHallGetBuffList_C2M
	{
	}
}
