/*
 * Protobuf notification giving a roleid together with its daydegree and alldegree counters.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FriendDegreeUpNtf
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public uint daydegree { get; set; }

		[ProtoMember(3)]
		public uint alldegree { get; set; }
	}
}
