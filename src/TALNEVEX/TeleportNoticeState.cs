using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Holds one onnotice flag as protobuf field 1.
	/// </summary>
	[ProtoContract]
	public class TeleportNoticeState
	{
		[ProtoMember(1)]
		public bool onnotice { get; set; }
	}
}
