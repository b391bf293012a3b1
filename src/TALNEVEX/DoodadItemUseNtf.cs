/*
 * Protobuf notice pairing a ulong roleid with an unsigned itemid.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DoodadItemUseNtf
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public uint itemid { get; set; }
	}
}
