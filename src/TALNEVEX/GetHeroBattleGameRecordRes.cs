/*
 * Protobuf reply with an ErrorCode and a never-null repeated list of HeroBattleOneGame records.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetHeroBattleGameRecordRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public List<HeroBattleOneGame> games { get; } = new List<HeroBattleOneGame>();
	}
}
