/*
 * Protobuf pair of achivementID at tag 1 and state at tag 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AchivementInfo
	{
		[ProtoMember(1)]
		public uint achivementID { get; set; }

		[ProtoMember(2)]
		public uint state { get; set; }
	}
}
