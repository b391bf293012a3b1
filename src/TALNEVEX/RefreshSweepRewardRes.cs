/*
 * Reply with an ErrorCode and a signed refreshResult value, fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RefreshSweepRewardRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public int refreshResult { get; set; }
	}
}
