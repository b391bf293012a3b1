/*
 * Protobuf record of a rank, a like count, a join flag and a star value for the charm show.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CharmShowData
	{
		[ProtoMember(1)]
		public uint rank { get; set; }

		[ProtoMember(2)]
		public uint likenum { get; set; }

		[ProtoMember(3)]
		public bool isjoin { get; set; }

		[ProtoMember(4)]
		public uint star { get; set; }
	}
}
