using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Carries one unsigned state number as protobuf field 1.
	/// </summary>
	[ProtoContract]
	public class SynGuilIntegralState
	{
		[ProtoMember(1)]
		public uint state { get; set; }
	}
}
