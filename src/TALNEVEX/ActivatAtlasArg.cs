/*
 * Protobuf request with one unsigned groupid at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ActivatAtlasArg
	{
		[ProtoMember(1)]
		public uint groupid { get; set; }
	}
}
