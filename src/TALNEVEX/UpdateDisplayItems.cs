using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class UpdateDisplayItems
	{
		// Every fashion in the storage.
		[ProtoMember(1)]
		public List<uint> item_id { get; } = new List<uint>();
	}
}
