/*
 * Protobuf request holding one quitRoleName string as field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FMDArg
	{
		[ProtoMember(1)]
		public string quitRoleName { get; set; }
	}
}
