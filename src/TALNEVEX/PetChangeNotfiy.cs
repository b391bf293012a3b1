using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PetChangeNotfiy
	{
		[ProtoMember(1)]
		public List<PetSingle> pets { get; } = new List<PetSingle>();
	}
}
