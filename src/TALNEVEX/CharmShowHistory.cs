/*
 * Protobuf history entry holding a role id, a name and a numeric time value.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CharmShowHistory
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public string name { get; set; }

		[ProtoMember(3)]
		public uint time { get; set; }
	}
}
