using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Reply with an error code and a signed timeleft, in fields 1 and 2.
	/// </summary>
	[ProtoContract]
	public class SweepTowerRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public int timeleft { get; set; }
	}
}
