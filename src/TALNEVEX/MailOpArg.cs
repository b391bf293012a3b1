/*
 * Protobuf request carrying a single uint optype in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class MailOpArg
	{
		[ProtoMember(1)]
		public uint optype { get; set; }
	}
}
