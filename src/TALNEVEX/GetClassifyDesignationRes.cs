/*
 * Protobuf reply with an ErrorCode and a settable uint dataList that starts empty rather than
 * null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetClassifyDesignationRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
		[ProtoMember(2)]
		public List<uint> dataList { get; set; } = new List<uint>();
	}
}
