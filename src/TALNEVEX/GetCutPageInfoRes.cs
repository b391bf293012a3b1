/*
 * Protobuf reply with an ErrorCode and a never-null repeated list of CutPageInfo entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetCutPageInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode errorCode { get; set; }

		[ProtoMember(2)]
		public List<CutPageInfo> infos { get; } = new List<CutPageInfo>();
	}
}
