using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// One ranking row with a 64-bit role id, a role name, and unsigned floor, killer and job
	/// values, sent as protobuf fields one to five.
	/// </summary>
	[ProtoContract]
	public class SkyCityRankData
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public string rolename { get; set; }

		[ProtoMember(3)]
		public uint floor { get; set; }

		[ProtoMember(4)]
		public uint killer { get; set; }

		[ProtoMember(5)]
		public uint job { get; set; }
	}
}
