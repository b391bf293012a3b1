/*
 * Protobuf request carrying one unsigned sceneID at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EnterSceneReq
	{
		[ProtoMember(1)]
		public uint sceneID { get; set; }
	}
}
