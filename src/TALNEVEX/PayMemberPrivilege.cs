using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PayMemberPrivilege
	{
		[ProtoMember(1)]
		public List<uint> privilegeid { get; } = new List<uint>();
	}
}
