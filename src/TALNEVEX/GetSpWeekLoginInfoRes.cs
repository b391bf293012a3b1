/*
 * A protobuf-net response that carries an ErrorCode and a get-only, never-null list of
 * WeekLoginTask entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetSpWeekLoginInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public List<WeekLoginTask> weeklogin { get; } = new List<WeekLoginTask>();
	}
}
