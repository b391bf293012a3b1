/*
 * Protobuf request carrying a single uint sceneID in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class OpenSceneChestArg
	{
		[ProtoMember(1)]
		public uint sceneID { get; set; }
	}
}
