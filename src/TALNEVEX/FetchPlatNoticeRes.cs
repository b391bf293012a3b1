/*
 * Protobuf reply with an ErrorCode, one PlatNotice that is null when absent, and a get-only
 * repeated PlatNotice list that is never null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FetchPlatNoticeRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }

		[ProtoMember(2)]
		public PlatNotice notice { get; set; }

		[ProtoMember(3)]
		public List<PlatNotice> data { get; } = new List<PlatNotice>();
	}
}
