/*
 * Wraps one get-only list of TreasuresItemBrief entries as field 1.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class TreasuresLines
	{
		[ProtoMember(1)]
		public List<TreasuresItemBrief> line { get; } = new List<TreasuresItemBrief>();
	}
}
