/*
 * Protobuf notice holding a designation id and desname, which is initialized to an empty string
 * rather than null.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CoverDesignationNtf
	{
		[ProtoMember(1)]
		public uint designationID { get; set; }
		[ProtoMember(2)]
		public string desname { get; set; } = "";
	}
}
