/*
 * Protobuf request with an integer type at tag 1 and a uuid string at tag 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class platfriendinviteorrewardReq
	{
		[ProtoMember(1)]
		public int type { get; set; }

		[ProtoMember(2)]
		public string uuid { get; set; }
	}
}
