/*
 * Protobuf message for one buff. Its id and level are plain fields, while skillID and effecttime
 * each set a matching Specified flag in their setters.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ClientOnlyBuffInfo
	{
		private uint _skillID;

		private int _effecttime;

		[ProtoMember(1)]
		public int buffID { get; set; }

		[ProtoMember(2)]
		public int buffLevel { get; set; }

		[ProtoMember(3)]
		public uint skillID
		{
			get
			{
				return this._skillID;
			}
			set
			{
				this._skillID = value;
				this.skillIDSpecified = true;
			}
		}

		/// <summary>
		/// Any assignment to skillID, even 0, turns this flag on.
		/// </summary>
		public bool skillIDSpecified { get; set; }

		[ProtoMember(4)]
		public int effecttime
		{
			get
			{
				return this._effecttime;
			}
			set
			{
				this._effecttime = value;
				this.effecttimeSpecified = true;
			}
		}

		public bool effecttimeSpecified { get; set; }
	}
}
