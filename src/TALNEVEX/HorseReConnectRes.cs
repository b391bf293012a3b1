/*
 * Protobuf reply bundling an ErrorCode with uint time and rank values, tagged 1 to 3.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class HorseReConnectRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public uint time { get; set; }

		[ProtoMember(3)]
		public uint rank { get; set; }
	}
}
