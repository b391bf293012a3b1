/*
 * Protobuf reply holding only an ErrorCode, named error, at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AbsEnterSceneRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
