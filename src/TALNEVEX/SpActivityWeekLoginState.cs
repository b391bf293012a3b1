using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Pairs an unsigned taskid with an unsigned state in fields 1 and 2.
	/// </summary>
	[ProtoContract]
	public class SpActivityWeekLoginState
	{
		[ProtoMember(1)]
		public uint taskid { get; set; }

		[ProtoMember(2)]
		public uint state { get; set; }
	}
}
