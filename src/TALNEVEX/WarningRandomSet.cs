/*
 * Groups WarningRandomItem entries under a 64-bit Firer id and a skill number; the list starts
 * empty, not null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class WarningRandomSet
	{
		[ProtoMember(1)]
		public ulong Firer { get; set; }

		[ProtoMember(2)]
		public uint skill { get; set; }

		[ProtoMember(3)]
		public List<WarningRandomItem> WarningItems { get; set; } = new List<WarningRandomItem>();
	}
}
