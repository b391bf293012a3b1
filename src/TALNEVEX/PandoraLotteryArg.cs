/*
 * Protobuf request pairing a uint PandoraID with a uint FireID.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PandoraLotteryArg
	{
		[ProtoMember(1)]
		public uint PandoraID { get; set; }

		[ProtoMember(2)]
		public uint FireID { get; set; }
	}
}
