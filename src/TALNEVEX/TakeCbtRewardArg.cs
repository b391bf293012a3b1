using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Argument with a single unsigned achivementID in protobuf field 1.
	/// </summary>
	[ProtoContract]
	public class TakeCbtRewardArg
	{
		[ProtoMember(1)]
		public uint achivementID { get; set; }
	}
}
