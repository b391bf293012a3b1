/*
 * Reply with an ErrorCode and an InheritData list that is never null, has no setter and is filled
 * in place.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ReqGuildInheritInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public List<InheritData> data { get; } = new List<InheritData>();
	}
}
