/*
 * Reply with a single string in field 1, null until assigned.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QueryClientIpRes
	{
		[ProtoMember(1)]
		public string ip { get; set; }
	}
}
