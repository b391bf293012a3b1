using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Argument with a single signed expid in protobuf field 1.
	/// </summary>
	[ProtoContract]
	public class TeamInviteListArg
	{
		[ProtoMember(1)]
		public int expid { get; set; }
	}
}
