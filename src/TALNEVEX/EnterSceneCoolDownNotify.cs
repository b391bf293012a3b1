/*
 * Protobuf notice with a getter-only list of unsigned group ids, filled by appending.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EnterSceneCoolDownNotify
	{
		[ProtoMember(1)]
		public List<uint> groupid { get; } = new List<uint>();
	}
}
