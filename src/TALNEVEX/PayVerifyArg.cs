/*
 * Protobuf request with the same three fields, types and tags as PayParameterInfo.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PayVerifyArg
	{
		[ProtoMember(1)]
		public string paramID { get; set; }

		[ProtoMember(2)]
		public int price { get; set; }

		[ProtoMember(3)]
		public PayParamType type { get; set; }
	}
}
