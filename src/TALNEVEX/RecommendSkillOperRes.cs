using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RecommendSkillOperRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
