using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class TeamCountInfo
	{
		[ProtoMember(2)]
		public int count { get; set; }
	}
}
