using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Team summary with an expID, a signed member count and an optional TeamExtraInfo that is null
	/// when absent.
	/// </summary>
	[ProtoContract]
	public class TeamBrief
	{
		[ProtoMember(1)]
		public uint expID { get; set; }

		[ProtoMember(2)]
		public int teamMemberCount { get; set; }

		[ProtoMember(3)]
		public TeamExtraInfo extrainfo { get; set; }
	}
}
