using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Reply that pairs an error code with one PetSingle, which is null when absent.
	/// </summary>
	[ProtoContract]
	public class SynPetInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public PetSingle pet { get; set; }
	}
}
