/*
 * Protobuf notification pairing a uid with a fightgroup number, fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FightGroupChangeNtf
	{
		[ProtoMember(1)]
		public ulong uid { get; set; }

		[ProtoMember(2)]
		public uint fightgroup { get; set; }
	}
}
