using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// A count paired with a get-only list of ItemBrief entries.
	/// </summary>
	[ProtoContract]
	public class StarDragonCountReward
	{
		[ProtoMember(1)]
		public List<ItemBrief> item_list { get; } = new List<ItemBrief>();

		[ProtoMember(2)]
		public uint count { get; set; }
	}
}
