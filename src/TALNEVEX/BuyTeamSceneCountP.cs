/*
 * Protobuf request carrying one unsigned type value at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BuyTeamSceneCountP
	{
		[ProtoMember(1)]
		public uint type { get; set; }
	}
}
