/*
 * Reply pairing an ErrorCode with a signed chestID, fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RefreshRiskChestRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public int chestID { get; set; }
	}
}
