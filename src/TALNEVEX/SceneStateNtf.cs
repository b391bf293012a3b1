/*
 * Wraps a nested SceneState, null until set, with an unsigned rolespecialstate value in field 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class SceneStateNtf
	{
		[ProtoMember(1)]
		public SceneState state { get; set; }

		[ProtoMember(2)]
		public uint rolespecialstate { get; set; }
	}
}
