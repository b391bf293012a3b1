using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ItemAuthentic
	{
		[ProtoMember(1)]
		public List<AuthenticAttr> attrs { get; } = new List<AuthenticAttr>();

		// The power the attributes give an item that holds them.
		[ProtoMember(2)]
		public uint ppt { get; set; }
	}
}
