/*
 * Protobuf notice with a single bool isgmcreate field at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CustomBattleGMNotify
	{
		[ProtoMember(1)]
		public bool isgmcreate { get; set; }
	}
}
