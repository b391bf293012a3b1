/*
 * Protobuf pair of a uint AttrID and a uint AttrValue.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ItemChangeAttr
	{
		[ProtoMember(1)]
		public uint AttrID { get; set; }

		[ProtoMember(2)]
		public uint AttrValue { get; set; }
	}
}
