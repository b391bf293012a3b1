/*
 * Protobuf message carrying a single uint rank in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class HorseFinal
	{
		[ProtoMember(1)]
		public uint rank { get; set; }
	}
}
