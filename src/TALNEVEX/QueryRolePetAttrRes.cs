using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QueryRolePetAttrRes
	{
		[ProtoMember(1)]
		public List<uint> attrid { get; } = new List<uint>();

		[ProtoMember(2)]
		public List<double> attrvalue { get; } = new List<double>();
	}
}
