/*
 * Message carrying one signed chestID in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RiskBuyData
	{
		[ProtoMember(1)]
		public int chestID { get; set; }
	}
}
