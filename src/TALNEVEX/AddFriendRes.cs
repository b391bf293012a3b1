/*
 * Reply decoded by RpcC2M_AddFriendNew; it holds only an ErrorCode at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AddFriendRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
