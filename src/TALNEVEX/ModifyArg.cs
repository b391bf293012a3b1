/*
 * Protobuf request carrying one string name; a null name leaves field 1 unwritten.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ModifyArg
	{
		[ProtoMember(1)]
		public string name { get; set; }
	}
}
