using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class SkillRecord
	{
		// The skills learned, by id.
		[ProtoMember(1)]
		public List<uint> skills { get; } = new List<uint>();
	}
}
