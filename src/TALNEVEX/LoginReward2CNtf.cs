/*
 * Protobuf contract without fields, encoded as nothing.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class LoginReward2CNtf
	{
	}
}
