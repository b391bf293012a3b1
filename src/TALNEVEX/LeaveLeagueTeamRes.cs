/*
 * Protobuf reply whose sole field is an ErrorCode result.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class LeaveLeagueTeamRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
