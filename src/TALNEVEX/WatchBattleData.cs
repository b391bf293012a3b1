/*
 * Two unsigned counters, watchNum and commendNum, in fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class WatchBattleData
	{
		[ProtoMember(1)]
		public uint watchNum { get; set; }

		[ProtoMember(2)]
		public uint commendNum { get; set; }
	}
}
