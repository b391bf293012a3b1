/*
 * Declares no members, so it serializes as an empty protobuf message.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class SendGift2PlatFriendArg
	{
	}
}
