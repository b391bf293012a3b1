/*
 * Protobuf message pairing a ulong enemyid with a bool enterfight.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NotifyEnemyEnterFight
	{
		[ProtoMember(1)]
		public ulong enemyid { get; set; }

		[ProtoMember(2)]
		public bool enterfight { get; set; }
	}
}
