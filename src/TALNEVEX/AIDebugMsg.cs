/*
 * Protobuf message carrying one string, msg, at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AIDebugMsg
	{
		[ProtoMember(1)]
		public string msg { get; set; }
	}
}
