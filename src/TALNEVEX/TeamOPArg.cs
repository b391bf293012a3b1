using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Team operation request: an operate code, a 64-bit param, extra info, a member type and a
	/// password.
	/// </summary>
	[ProtoContract]
	public class TeamOPArg
	{
		[ProtoMember(1)]
		public TeamOperate request { get; set; }

		[ProtoMember(2)]
		public ulong param { get; set; }

		[ProtoMember(3)]
		public TeamExtraInfo extrainfo { get; set; }

		/// <summary>
		/// Left unset, this is TMT_NORMAL, the enum's zero value.
		/// </summary>
		[ProtoMember(4)]
		public TeamMemberType membertype { get; set; }

		[ProtoMember(5)]
		public string password { get; set; }
	}
}
