/*
 * Protobuf reply with an ErrorCode result and a declaration string.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ChangeDeclarationRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }

		[ProtoMember(2)]
		public string declaration { get; set; }
	}
}
