/*
 * Four unsigned values about server days and time, sent as protobuf fields one to four, each zero
 * until set.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ServerOpenDay
	{
		[ProtoMember(1)]
		public uint openday { get; set; }

		[ProtoMember(2)]
		public uint week { get; set; }

		[ProtoMember(3)]
		public uint daybeginsecdiff { get; set; }

		[ProtoMember(4)]
		public uint nowTime { get; set; }
	}
}
