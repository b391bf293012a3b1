/*
 * Protobuf request with a DragonSoulOperation op and a signed int id.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DragonSoulOperatorArg
	{
		[ProtoMember(1)]
		public DragonSoulOperation op { get; set; }

		[ProtoMember(2)]
		public int id { get; set; }
	}
}
