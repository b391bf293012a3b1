/*
 * Protobuf request carrying one unsigned pass_cfg_id at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BattlePassBuyPassArg
	{
		[ProtoMember(1)]
		public uint pass_cfg_id { get; set; }
	}
}
