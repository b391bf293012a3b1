using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class TeamOPArg
	{
		[ProtoMember(1)]
		public TeamOperate request { get; set; }
	}
}
