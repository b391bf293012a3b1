/*
 * Protobuf record holding one unsigned task id under tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class randomtask
	{
		[ProtoMember(1)]
		public uint taskid { get; set; }
	}
}
