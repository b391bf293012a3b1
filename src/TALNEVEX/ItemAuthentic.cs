using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ItemAuthentic
	{
		[ProtoMember(1)]
		public List<AuthenticAttr> attrs { get; } = new List<AuthenticAttr>();
	}
}
