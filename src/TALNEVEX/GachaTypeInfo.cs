using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GachaTypeInfo
	{
		[ProtoMember(1)]
		public uint type { get; set; }

		// Seconds left before the next free single draw; 0 when it is free now.
		[ProtoMember(2)]
		public int last_start_cd_time { get; set; }
	}
}
