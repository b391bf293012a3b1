/*
 * Protobuf request whose type field, at tag 1, is an ArtifactDeityStoveOpType value.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ArtifactDeityStoveOpArg
	{
		[ProtoMember(1)]
		public ArtifactDeityStoveOpType type { get; set; }
	}
}
