/*
 * Reply with an ErrorCode and a signed time value, fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QuerySceneTimeRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public int time { get; set; }
	}
}
