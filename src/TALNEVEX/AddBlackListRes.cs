using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AddBlackListRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		// The blocked role's id, as the block list is later cut by role id.
		[ProtoMember(2)]
		public ulong black { get; set; }
	}
}
