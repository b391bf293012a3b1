/*
 * Protobuf request carrying one unsigned index value at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ChangeSkillSetArg
	{
		[ProtoMember(1)]
		public uint index { get; set; }
	}
}
