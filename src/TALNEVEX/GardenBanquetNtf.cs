/*
 * Protobuf notification carrying a single banquet_id number as field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GardenBanquetNtf
	{
		[ProtoMember(1)]
		public uint banquet_id { get; set; }
	}
}
