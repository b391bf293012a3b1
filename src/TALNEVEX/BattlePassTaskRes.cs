/*
 * Protobuf reply with an error code, exp and a BattlePassTaskData list. The list is initialized
 * empty, so reading it before any assignment yields zero entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BattlePassTaskRes
	{
		[ProtoMember(1)]
		public ErrorCode error_code { get; set; }

		[ProtoMember(2)]
		public uint exp { get; set; }

		[ProtoMember(3)]
		public List<BattlePassTaskData> task_info { get; set; } = new List<BattlePassTaskData>();
	}
}
