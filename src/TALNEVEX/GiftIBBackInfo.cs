/*
 * A protobuf-net record that pairs an openid string with a name string, tags 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GiftIBBackInfo
	{
		[ProtoMember(1)]
		public string openid { get; set; }

		[ProtoMember(2)]
		public string name { get; set; }
	}
}
