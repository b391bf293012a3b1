using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Argument with a single 64-bit uid in protobuf field 1.
	/// </summary>
	[ProtoContract]
	public class SynPetInfoArg
	{
		[ProtoMember(1)]
		public ulong uid { get; set; }
	}
}
