/*
 * A protobuf-net response that carries an ErrorCode and a TreasuresInfo object, which stays null
 * unless set.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetTreasuresInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public TreasuresInfo data { get; set; }
	}
}
