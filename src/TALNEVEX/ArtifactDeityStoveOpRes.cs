/*
 * Reply to the stove operation request, with only errorcode at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ArtifactDeityStoveOpRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
