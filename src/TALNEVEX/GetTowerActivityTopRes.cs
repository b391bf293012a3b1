/*
 * A protobuf-net response that carries an ErrorCode and a signed int maxlevel, so a negative value
 * can be encoded.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetTowerActivityTopRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public int maxlevel { get; set; }
	}
}
