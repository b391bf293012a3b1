/*
 * Protobuf request pairing a DragonGuildTaskType with a numeric taskid.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetDragonGuildTaskChestArg
	{
		[ProtoMember(1)]
		public DragonGuildTaskType type { get; set; }

		[ProtoMember(2)]
		public uint taskid { get; set; }
	}
}
