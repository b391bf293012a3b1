/*
 * Protobuf reply with an ErrorCode and a never-null repeated uint list named receives.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetGuildPartyReceiveInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }

		[ProtoMember(2)]
		public List<uint> receives { get; } = new List<uint>();
	}
}
