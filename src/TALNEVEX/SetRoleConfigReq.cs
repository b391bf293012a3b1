using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Request with two free-text strings, type and value, in fields 1 and 2.
	/// </summary>
	[ProtoContract]
	public class SetRoleConfigReq
	{
		[ProtoMember(1)]
		public string type { get; set; }

		[ProtoMember(2)]
		public string value { get; set; }
	}
}
