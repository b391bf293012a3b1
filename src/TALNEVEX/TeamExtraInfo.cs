using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Extra team settings holding one unsigned pptlimit in protobuf field 1.
	/// </summary>
	[ProtoContract]
	public class TeamExtraInfo
	{
		[ProtoMember(1)]
		public uint pptlimit { get; set; }
	}
}
