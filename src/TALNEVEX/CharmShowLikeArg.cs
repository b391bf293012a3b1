/*
 * Protobuf request with a ulong roleid and a name string.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CharmShowLikeArg
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public string name { get; set; }
	}
}
