/*
 * Protobuf reply with an ErrorCode and a nested SkillRecord message.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ChangeSkillSetRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public SkillRecord record { get; set; }
	}
}
