/*
 * A protobuf reply message whose only field, number 1, is an error code.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DragonSoulSkillRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
