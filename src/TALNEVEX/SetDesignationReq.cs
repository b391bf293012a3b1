using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Request with two unsigned numbers, type and designationID, in protobuf fields 1 and 2.
	/// </summary>
	[ProtoContract]
	public class SetDesignationReq
	{
		[ProtoMember(1)]
		public uint type { get; set; }
		[ProtoMember(2)]
		public uint designationID { get; set; }
	}
}
