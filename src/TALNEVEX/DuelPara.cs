/*
 * Protobuf message carrying one DuelReqType type value at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DuelPara
	{
		[ProtoMember(1)]
		public DuelReqType type { get; set; }
	}
}
