/*
 * Protobuf message holding a single uint type in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NotifyStartUpTypeToClient
	{
		[ProtoMember(1)]
		public uint type { get; set; }
	}
}
