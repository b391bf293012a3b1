/*
 * Protobuf record holding one unsigned titleID under tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class titleChangeData
	{
		[ProtoMember(1)]
		public uint titleID { get; set; }
	}
}
