using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class TeamCountInfo
	{
		[ProtoMember(1)]
		public uint teamtype { get; set; }

		[ProtoMember(2)]
		public int count { get; set; }
	}
}
