using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RoleAllInfo
	{
		[ProtoMember(1)]
		public RoleBrief Brief { get; set; }

		[ProtoMember(2)]
		public BagContent Bag { get; set; }

		// The role's machines, and the one it fights with.
		[ProtoMember(3)]
		public List<MechaOne> Mechas { get; } = new List<MechaOne>();

		[ProtoMember(4)]
		public uint FightingMechaID { get; set; }
	}
}
