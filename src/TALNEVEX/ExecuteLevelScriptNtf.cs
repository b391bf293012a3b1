/*
 * Protobuf notification carrying one script string, null when the field is missing.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ExecuteLevelScriptNtf
	{
		[ProtoMember(1)]
		public string script { get; set; }
	}
}
