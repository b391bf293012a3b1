/*
 * Protobuf request sent by RpcC2M_AddFriendNew, with friendroleid at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AddFriendArg
	{
		[ProtoMember(1)]
		public ulong friendroleid { get; set; }
	}
}
