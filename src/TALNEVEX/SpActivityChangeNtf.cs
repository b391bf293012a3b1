using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Change notice holding an activity id, a task id, a progress value and a state, all unsigned,
	/// in fields one to four.
	/// </summary>
	[ProtoContract]
	public class SpActivityChangeNtf
	{
		[ProtoMember(1)]
		public uint actid { get; set; }

		[ProtoMember(2)]
		public uint taskid { get; set; }

		[ProtoMember(3)]
		public uint progress { get; set; }

		[ProtoMember(4)]
		public uint state { get; set; }
	}
}
