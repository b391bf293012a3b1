/*
 * Protobuf message whose single uint is written only while NignumBymonSpecified is true, which its
 * setter turns on.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NigNumOnScene
	{
		private uint _NignumBymon;

		[ProtoMember(1)]
		public uint NignumBymon
		{
			get
			{
				return this._NignumBymon;
			}
			set
			{
				this._NignumBymon = value;
				this.NignumBymonSpecified = true;
			}
		}

		public bool NignumBymonSpecified { get; set; }
	}
}
