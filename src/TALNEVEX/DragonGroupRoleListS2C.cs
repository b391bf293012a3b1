/*
 * Protobuf reply whose only field is an ErrorCode errorcode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DragonGroupRoleListS2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
