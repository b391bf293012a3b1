/*
 * Protobuf message whose two uint fields are written only while their matching Specified flags are
 * true; a fresh instance writes neither.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NigMoLineData
	{
		private uint _PassTime;

		private uint _ChallengesLayer;

		[ProtoMember(1)]
		public uint PassTime
		{
			get
			{
				return this._PassTime;
			}
			// Any assignment, even 0 or one made while deserializing, marks the field as present.
			set
			{
				this._PassTime = value;
				this.PassTimeSpecified = true;
			}
		}

		public bool PassTimeSpecified { get; set; }

		[ProtoMember(2)]
		public uint ChallengesLayer
		{
			get
			{
				return this._ChallengesLayer;
			}
			set
			{
				this._ChallengesLayer = value;
				this.ChallengesLayerSpecified = true;
			}
		}

		public bool ChallengesLayerSpecified { get; set; }
	}
}
