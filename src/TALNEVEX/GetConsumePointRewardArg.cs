/*
 * Protobuf request naming a single rewardID in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetConsumePointRewardArg
	{
		[ProtoMember(1)]
		public uint rewardID { get; set; }
	}
}
