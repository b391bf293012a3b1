using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QueryMayhemRankRes
	{
		[ProtoMember(1)]
		public ErrorCode err { get; set; }
	}
}
