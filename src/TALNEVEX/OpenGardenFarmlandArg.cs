/*
 * Protobuf request holding one uint farmland_id in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class OpenGardenFarmlandArg
	{
		[ProtoMember(1)]
		public uint farmland_id { get; set; }
	}
}
