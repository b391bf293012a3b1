/*
 * Request with unsigned request and score values and a recruitcode string, fields 1 to 3.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RecruitRequestArg
	{
		[ProtoMember(1)]
		public uint request { get; set; }

		[ProtoMember(2)]
		public uint score { get; set; }

		[ProtoMember(3)]
		public string recruitcode { get; set; }
	}
}
