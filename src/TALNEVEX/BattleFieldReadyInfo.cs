/*
 * Protobuf message holding ready-phase flags, a time and a round. The failed, end and round fields
 * each record in a matching Specified flag whether they were ever assigned, while time has no such
 * flag.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BattleFieldReadyInfo
	{
		private bool _failed;

		private bool _end;

		private uint _round;

		[ProtoMember(1)]
		public bool failed
		{
			get
			{
				return this._failed;
			}
			set
			{
				this._failed = value;
				this.failedSpecified = true;
			}
		}

		/// <summary>
		/// protobuf-net reads this flag to decide whether to write failed. Any assignment to
		/// failed, even false, sets it to true.
		/// </summary>
		public bool failedSpecified { get; set; }

		[ProtoMember(2)]
		public bool end
		{
			get
			{
				return this._end;
			}
			set
			{
				this._end = value;
				this.endSpecified = true;
			}
		}

		public bool endSpecified { get; set; }

		[ProtoMember(3)]
		public uint time { get; set; }

		[ProtoMember(4)]
		public uint round
		{
			get
			{
				return this._round;
			}
			set
			{
				this._round = value;
				this.roundSpecified = true;
			}
		}

		public bool roundSpecified { get; set; }
	}
}
