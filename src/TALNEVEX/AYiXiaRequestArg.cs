/*
 * Protobuf request with one unsigned field, request, at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AYiXiaRequestArg
	{
		[ProtoMember(1)]
		public uint request { get; set; }
	}
}
