/*
 * Protobuf reply with an ErrorCode and a settable string list, achieveids, that starts empty
 * rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetGoogleAchieveListRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
		[ProtoMember(2)]
		public List<string> achieveids { get; set; } = new List<string>();
	}
}
