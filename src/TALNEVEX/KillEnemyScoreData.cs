/*
 * Protobuf message holding a single uint score in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class KillEnemyScoreData
	{
		[ProtoMember(1)]
		public uint score { get; set; }
	}
}
