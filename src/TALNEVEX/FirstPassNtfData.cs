/*
 * Protobuf notification payload carrying one sceneID as field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FirstPassNtfData
	{
		[ProtoMember(1)]
		public uint sceneID { get; set; }
	}
}
