/*
 * A count plus reward lines, each of which is a TreasuresLines list of item briefs.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class TreasuresInfo
	{
		[ProtoMember(1)]
		public uint count { get; set; }

		[ProtoMember(2)]
		public List<TreasuresLines> reward { get; } = new List<TreasuresLines>();
	}
}
