/*
 * Protobuf record of a numeric errorno and a bool istip flag.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ErrorInfo
	{
		[ProtoMember(1)]
		public uint errorno { get; set; }

		[ProtoMember(2)]
		public bool istip { get; set; }
	}
}
