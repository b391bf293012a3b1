/*
 * Protobuf notice with unsigned needApproval and recuitPPT values at tags 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DragonGuildSettingChanged
	{
		[ProtoMember(1)]
		public uint needApproval { get; set; }

		[ProtoMember(2)]
		public uint recuitPPT { get; set; }
	}
}
