/*
 * A protobuf-net notification that carries a get-only list of unsigned typelist values.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GoalAwardsRedPointNtf
	{
		[ProtoMember(1)]
		public List<uint> typelist { get; } = new List<uint>();
	}
}
