/*
 * Request carrying a single unsigned value in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RecommendSkillOperArg
	{
		[ProtoMember(1)]
		public uint op { get; set; }
	}
}
