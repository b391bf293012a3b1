using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PayMemberPrivilege
	{
		// The member privileges the player has.
		[ProtoMember(1)]
		public List<int> privileges { get; } = new List<int>();
	}
}
