/*
 * Request message carrying one unsigned count in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QueryMayhemRankArg
	{
		[ProtoMember(1)]
		public uint count { get; set; }
	}
}
