using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Argument with a single unsigned groupid in protobuf field 1.
	/// </summary>
	[ProtoContract]
	public class StageCountResetArg
	{
		[ProtoMember(1)]
		public uint groupid { get; set; }
	}
}
