/*
 * Protobuf message whose haveTicket field is typed ErrorCode, at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DragonChangeHelper
	{
		[ProtoMember(1)]
		public ErrorCode haveTicket { get; set; }
	}
}
