/*
 * Protobuf record pairing a string name with a bool isOn.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class LevelDoorState
	{
		[ProtoMember(1)]
		public string name { get; set; }

		[ProtoMember(2)]
		public bool isOn { get; set; }
	}
}
