using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Carries one openID string in protobuf field 1.
	/// </summary>
	[ProtoContract]
	public class TeamRequestPlatFreind2ClientData
	{
		[ProtoMember(1)]
		public string openID { get; set; }
	}
}
