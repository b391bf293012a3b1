using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Argument with a single unsigned index in protobuf field 1.
	/// </summary>
	[ProtoContract]
	public class TakeMarriageChestArg
	{
		[ProtoMember(1)]
		public uint index { get; set; }
	}
}
