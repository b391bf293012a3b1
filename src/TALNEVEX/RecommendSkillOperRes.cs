using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RecommendSkillOperRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		// The skills of the setup, by id.
		[ProtoMember(2)]
		public List<uint> skills { get; } = new List<uint>();
	}
}
