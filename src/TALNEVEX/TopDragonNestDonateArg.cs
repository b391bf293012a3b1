using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Argument with two unsigned codes, type and op, in fields 1 and 2.
	/// </summary>
	[ProtoContract]
	public class TopDragonNestDonateArg
	{
		[ProtoMember(1)]
		public uint type { get; set; }

		[ProtoMember(2)]
		public uint op { get; set; }
	}
}
