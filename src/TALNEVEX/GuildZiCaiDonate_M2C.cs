/*
 * An empty protobuf-net response contract with no members.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildZiCaiDonate_M2C
	{
	}
}
