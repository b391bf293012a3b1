/*
 * Protobuf reply with an ErrorCode and a never-null repeated list of AchivementInfo rewards.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetCbtRewardInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }

		[ProtoMember(2)]
		public List<AchivementInfo> rewards { get; } = new List<AchivementInfo>();
	}
}
