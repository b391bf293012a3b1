/*
 * Protobuf pair of an unsigned id and a name string, fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ServerInfo
	{
		[ProtoMember(1)]
		public uint id { get; set; }

		[ProtoMember(2)]
		public string name { get; set; }
	}
}
