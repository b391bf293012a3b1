/*
 * Protobuf pair of an unsigned number and an unsigned rank at tags 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CallData
	{
		[ProtoMember(1)]
		public uint number { get; set; }

		[ProtoMember(2)]
		public uint rank { get; set; }
	}
}
