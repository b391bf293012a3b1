/*
 * Protobuf reply with one error code under tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class getintegralbattleInfores
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
