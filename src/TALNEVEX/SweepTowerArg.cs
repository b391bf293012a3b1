using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class SweepTowerArg
	{
		[ProtoMember(1)]
		public int hardLevel { get; set; }
	}
}
