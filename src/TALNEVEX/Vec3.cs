/*
 * Three single-precision values x, y and z, sent as protobuf fields one to three.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class Vec3
	{
		[ProtoMember(1)]
		public float x { get; set; }

		[ProtoMember(2)]
		public float y { get; set; }

		[ProtoMember(3)]
		public float z { get; set; }
	}
}
