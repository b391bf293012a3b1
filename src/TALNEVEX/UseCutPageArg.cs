/*
 * Argument with a single unsigned op code in protobuf field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class UseCutPageArg
	{
		[ProtoMember(1)]
		public uint op { get; set; }
	}
}
