using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AllGiftIBItem
	{
		// Left null when the message carries no gift, which the handler checks.
		[ProtoMember(1)]
		public List<GiftIBItem> gift { get; set; }
	}
}
