using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Pairs an unsigned actid with an unsigned type in fields 1 and 2.
	/// </summary>
	[ProtoContract]
	public class SpactTimeInfo
	{
		[ProtoMember(1)]
		public uint actid { get; set; }

		[ProtoMember(2)]
		public uint type { get; set; }
	}
}
