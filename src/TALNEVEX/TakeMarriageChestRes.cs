using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Reply holding only an ErrorCode, sent as protobuf field 1.
	/// </summary>
	[ProtoContract]
	public class TakeMarriageChestRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
