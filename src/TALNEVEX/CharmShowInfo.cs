/*
 * Protobuf message nesting a SpriteInfo and a PetSingle at tags 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CharmShowInfo
	{
		[ProtoMember(1)]
		public SpriteInfo selfsprite { get; set; }

		[ProtoMember(2)]
		public PetSingle pet { get; set; }
	}
}
