using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Notice keyed by a 64-bit uid that carries unsigned state and effectmask values.
	/// </summary>
	[ProtoContract]
	public class SpecialStateNtf
	{
		[ProtoMember(1)]
		public ulong uid { get; set; }

		[ProtoMember(2)]
		public uint state { get; set; }

		[ProtoMember(3)]
		public uint effectmask { get; set; }
	}
}
