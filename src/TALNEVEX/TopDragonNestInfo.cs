using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Per-type record whose strength field is written only after it has been assigned, which
	/// strengthSpecified tracks.
	/// </summary>
	[ProtoContract]
	public class TopDragonNestInfo
	{
		private uint _strength;

		[ProtoMember(1)]
		public uint type { get; set; }

		[ProtoMember(2)]
		public uint strength
		{
			get
			{
				return this._strength;
			}
			set
			{
				this._strength = value;
				// protobuf-net reads the XSpecified convention, so assigning any value, even 0,
				// marks strength to be serialized.
				this.strengthSpecified = true;
			}
		}

		/// <summary>
		/// Not a ProtoMember, so the flag itself is never sent; setting it to false holds strength
		/// back.
		/// </summary>
		public bool strengthSpecified { get; set; }

		[ProtoMember(3)]
		public int donatecount { get; set; }

		[ProtoMember(4)]
		public uint maxweak { get; set; }

		[ProtoMember(5)]
		public bool ispass { get; set; }
	}
}
