/*
 * Protobuf request carrying one pageType number as field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetCutPageInfoArg
	{
		[ProtoMember(1)]
		public uint pageType { get; set; }
	}
}
