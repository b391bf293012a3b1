using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Failure reason code plus a 64-bit proUserID, in fields 1 and 2.
	/// </summary>
	[ProtoContract]
	public class StartBattleFailedRes
	{
		[ProtoMember(1)]
		public ErrorCode reason { get; set; }

		[ProtoMember(2)]
		public ulong proUserID { get; set; }
	}
}
