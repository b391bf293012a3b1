/*
 * Pairs a ulong id with a name string as protobuf-net fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QAIDName
	{
		[ProtoMember(1)]
		public ulong id { get; set; }

		[ProtoMember(2)]
		public string name { get; set; }
	}
}
