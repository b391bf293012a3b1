/*
 * Message carrying a single isready flag in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class SceneState
	{
		[ProtoMember(1)]
		public bool isready { get; set; }
	}
}
