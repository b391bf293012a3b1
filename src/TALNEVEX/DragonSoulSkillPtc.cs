/*
 * Protobuf message pairing a ulong roleid with an unsigned skillhash.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DragonSoulSkillPtc
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public uint skillhash { get; set; }
	}
}
