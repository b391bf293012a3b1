using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Reply holding only an ErrorCode, sent as protobuf field 1.
	/// </summary>
	[ProtoContract]
	public class SetPasswrodProtectStateRes
	{
		[ProtoMember(1)]
		public ErrorCode errorCode { get; set; }
	}
}
