/*
 * Protobuf message holding one uint level in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class MyGuild
	{
		[ProtoMember(1)]
		public uint level { get; set; }
	}
}
