/*
 * Protobuf pair of a float leftcd and a uint field named wiatpercent.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FollowerSkillPara
	{
		[ProtoMember(1)]
		public float leftcd { get; set; }

		[ProtoMember(2)]
		public uint wiatpercent { get; set; }
	}
}
