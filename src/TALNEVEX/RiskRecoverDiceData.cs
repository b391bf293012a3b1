/*
 * Message with signed diceNum and leftDiceTime values, protobuf-net fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RiskRecoverDiceData
	{
		[ProtoMember(1)]
		public int diceNum { get; set; }

		[ProtoMember(2)]
		public int leftDiceTime { get; set; }
	}
}
