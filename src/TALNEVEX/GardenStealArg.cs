/*
 * Protobuf request naming one farmland_id as its only field.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GardenStealArg
	{
		[ProtoMember(1)]
		public uint farmland_id { get; set; }
	}
}
