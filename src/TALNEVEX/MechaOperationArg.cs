/*
 * Protobuf request combining a MechaOpType with uint mechaID and skinID values.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class MechaOperationArg
	{
		[ProtoMember(1)]
		public MechaOpType type { get; set; }

		[ProtoMember(2)]
		public uint mechaID { get; set; }

		[ProtoMember(3)]
		public uint skinID { get; set; }
	}
}
