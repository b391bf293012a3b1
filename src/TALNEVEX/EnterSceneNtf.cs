/*
 * Protobuf notice pairing an unsigned sceneID with a SceneType value.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EnterSceneNtf
	{
		[ProtoMember(1)]
		public uint sceneID { get; set; }

		[ProtoMember(2)]
		public SceneType sceneType { get; set; }
	}
}
