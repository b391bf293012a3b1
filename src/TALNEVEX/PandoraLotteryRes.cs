/*
 * Protobuf reply with an ErrorCode and a get-only ItemBrief list that starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PandoraLotteryRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public List<ItemBrief> items { get; } = new List<ItemBrief>();
	}
}
