/*
 * Protobuf request with an OutLookStateType type and a signed int id.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DragonSoulSkillArg
	{
		[ProtoMember(1)]
		public OutLookStateType type { get; set; }

		[ProtoMember(2)]
		public int id { get; set; }
	}
}
