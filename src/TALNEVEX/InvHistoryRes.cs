using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class InvHistoryRes
	{
		[ProtoMember(1)]
		public ErrorCode ret { get; set; }
	}
}
