using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Result code plus a TeamRoleMirrorHelpType, in fields 1 and 2.
	/// </summary>
	[ProtoContract]
	public class TeamOPRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }

		[ProtoMember(2)]
		public TeamRoleMirrorHelpType mirrorhelptype { get; set; }
	}
}
