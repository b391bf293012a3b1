/*
 * Protobuf record of a string name and a uint icon.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class OutLookGuild
	{
		[ProtoMember(1)]
		public string name { get; set; }

		[ProtoMember(2)]
		public uint icon { get; set; }
	}
}
