/*
 * Protobuf request with one unsigned type field at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ArtifactComposeArg
	{
		[ProtoMember(1)]
		public uint type { get; set; }
	}
}
